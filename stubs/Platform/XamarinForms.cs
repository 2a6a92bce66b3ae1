// Stand-in for the Xamarin.Forms Android platform and Xamarin.Forms.Maps' Android part: Forms.Init
// sets the platform services that Xamarin.Forms itself (the real package) needs, and
// FormsAppCompatActivity inflates its layouts and loads the shared Application.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin
{
    public static class FormsMaps
    {
        public static void Init(Android.App.Activity activity, Bundle bundle)
        {
        }
    }
}

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Context Context { get; private set; }

        /// <summary>
        /// Sets only the context, the platform services and the system-resources provider. The real
        /// Forms.Init also sets up device info and registers the Android renderers.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        private class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>Only GetAssemblies and RequestedTheme (the device sets none) are used by what runs here.</summary>
        private class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => throw new NotSupportedException();
            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
            /// <summary>
            /// Android's real services give "Android" here; this one throws.
            /// </summary>
            public string RuntimePlatform => throw new NotSupportedException();
            public System.Reflection.Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public void BeginInvokeOnMainThread(Action action) => throw new NotSupportedException();
            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
            public Color GetNamedColor(string name) => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        }
    }

    /// <summary>A geocoding plug-in's Android part; its geocoder is not part of this code.</summary>
    public static class ExtendedGeocoder
    {
        public static void SetContext(Context context)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        /// <summary>Inflates the tab and toolbar layouts; a missing one fails, as Android's inflater does.</summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            foreach (int layout in new[] { TabLayoutResource, ToolbarResource })
            {
                Layouts.Add(AppResources.Find(AppResources.Name(GetType().Assembly, layout)));
            }
        }

        /// <summary>
        /// Only sets Application.Current, whereas the real method also builds the native page from
        /// the application's MainPage.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            Application.Current = application;
        }
    }
}
