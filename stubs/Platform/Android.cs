// Stand-in for the Android API that the Droid head calls: the application context, activities,
// intents, the app's assets and its resource table. Only the members the Droid files call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : Context
    {
        /// <summary>The process's application context, made when the app starts.</summary>
        public static Context Context { get; set; }

        public override Context ApplicationContext => this;
    }

    public class Activity : Context
    {
        public AssetManager Assets { get; } = new AssetManager();

        /// <summary>The theme in force, as "@style/Name".</summary>
        public string Theme { get; private set; }

        /// <summary>The layouts inflated into the window, as "@layout/Name".</summary>
        public List<string> Layouts { get; } = new List<string>();

        public override Context ApplicationContext => Application.Context;

        public void SetTheme(int resId) => SetTheme(AppResources.Name(GetType().Assembly, resId));

        /// <summary>Applies a style by reference, as Android does with the manifest's theme.</summary>
        public void SetTheme(string style) => Theme = AppResources.Find(style);

        /// <summary>Android's own call into OnCreate when it creates the activity.</summary>
        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}

namespace Android.Content
{
    public abstract class Context
    {
        public abstract Context ApplicationContext { get; }

        /// <summary>The intents this context has started, the device's part.</summary>
        public List<Intent> StartedActivities { get; } = new List<Intent>();

        public void StartActivity(Intent intent)
        {
            if (!(this is Activity) && !intent.Flags.HasFlag(ActivityFlags.NewTask))
            {
                throw new InvalidOperationException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag.");
            }

            StartedActivities.Add(intent);
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x4000000,
        NewTask = 0x10000000
    }

    public class Intent
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public Dictionary<string, object> Extras { get; } = new Dictionary<string, object>();

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent PutExtra(string name, object value)
        {
            Extras[name] = value;
            return this;
        }

        /// <summary>Replaces the flags, as Android does.</summary>
        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        /// <summary>Adds to the flags already set.</summary>
        public Intent AddFlags(ActivityFlags flags) => SetFlags(Flags | flags);

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}

namespace Android.Content.Res
{
    /// <summary>The app's Assets/ folder, as the APK holds it.</summary>
    public class AssetManager
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
    }

    /// <summary>
    /// The app's resource table: an id resolves through the Resource class that the app assembly's
    /// ResourceDesigner attribute names, and a reference to its file under Resources/. A missing
    /// resource throws, as Android's Resources.NotFoundException.
    /// </summary>
    internal static class AppResources
    {
        internal static string Name(Assembly app, int id)
        {
            Type designer = app.GetType(app.GetCustomAttribute<ResourceDesignerAttribute>().FullName);
            FieldInfo field = designer.GetNestedTypes().SelectMany(t => t.GetFields()).FirstOrDefault(f => (int)f.GetValue(null) == id)
                ?? throw new FileNotFoundException($"Resource ID #0x{id:x}");
            return "@" + field.DeclaringType.Name.ToLowerInvariant() + "/" + field.Name;
        }

        /// <summary>The file of a reference such as "@layout/Tabbar".</summary>
        internal static string FilePath(string reference)
        {
            string[] parts = reference.TrimStart('@').Split('/');
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", parts[0]);
            return Directory.GetFiles(folder, parts[1] + ".*").FirstOrDefault()
                ?? throw new FileNotFoundException("Resource not found: " + reference);
        }

        /// <summary>Checks that a style is in a values file, or loads any other resource as XML.</summary>
        internal static string Find(string reference)
        {
            string name = reference.Split('/')[1];
            bool found = reference.StartsWith("@style/")
                ? Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", "values"), "*.xml")
                    .Any(file => XDocument.Load(file).Root.Elements("style").Any(style => (string)style.Attribute("name") == name))
                : XDocument.Load(FilePath(reference)) != null;
            return found ? reference : throw new FileNotFoundException("Resource not found: " + reference);
        }
    }
}

namespace Android.OS
{
    /// <summary>The saved state handed to OnCreate; a first start hands none.</summary>
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }
        public bool IsApplication { get; set; }
    }
}
