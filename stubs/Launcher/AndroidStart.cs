// Stand-in for Android's start of the app: makes the application context, finds the MainLauncher
// activity in the app assembly, applies the theme of its [Activity] attribute and calls OnCreate.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;

namespace Launcher
{
    public static class AndroidStart
    {
        public static Activity Start(Assembly app)
        {
            // One application context for the process, as on Android.
            Application.Context ??= new Application();
            Type type = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = (Activity)Activator.CreateInstance(type);
            activity.SetTheme(type.GetCustomAttribute<ActivityAttribute>().Theme);
            activity.PerformCreate(null);
            return activity;
        }

        public static void Main()
        {
            Activity activity = Start(Assembly.Load("ZENDAVAN.XForms.Droid"));
            Console.WriteLine("started: " + activity.GetType().FullName);
            Console.WriteLine("theme: " + activity.GetType().GetCustomAttribute<ActivityAttribute>().Theme + ", then " + activity.Theme);
            Console.WriteLine("layouts: " + string.Join(", ", activity.Layouts));
            Console.WriteLine("app: " + Xamarin.Forms.Application.Current.GetType().FullName);
            foreach (string asset in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Assets")).OrderBy(a => a))
            {
                var copy = new FileInfo(Path.Combine(Path.GetTempPath(), Path.GetFileName(asset)));
                Console.WriteLine("asset: " + copy.FullName + " (" + copy.Length + " bytes)");
            }
        }
    }
}
