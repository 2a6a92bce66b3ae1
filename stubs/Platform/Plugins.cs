// Stand-ins for the Android parts of the plug-ins that the Droid head initialises; none is served
// for net10.0, and their renderers and dialogs are not part of this code.
using System;
using Android.App;
using Android.Content.PM;

namespace FFImageLoading.Forms.Droid
{
    public static class CachedImageRenderer
    {
        public static void Init()
        {
        }
    }
}

namespace ImageCircle.Forms.Plugin.Droid
{
    public static class ImageCircleRenderer
    {
        public static void Init()
        {
        }
    }
}

namespace InTheHand.Forms.Platform.Android
{
    public static class InTheHandForms
    {
        public static void Init()
        {
        }
    }
}

namespace CarouselView.FormsPlugin.Android
{
    public static class CarouselViewRenderer
    {
        public static void Init()
        {
        }
    }
}

namespace Acr.UserDialogs
{
    public static class UserDialogs
    {
        /// <summary>Dialogs attach to the activity this gives when one is shown.</summary>
        public static void Init(Func<Activity> topActivityFactory)
        {
        }
    }
}

namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();

        public Activity Activity { get; set; }
    }
}

namespace Plugin.Permissions
{
    /// <summary>Keeps the last permission results it is handed, for the requests waiting on them.</summary>
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        public int RequestCode { get; private set; }
        public string[] Permissions { get; private set; }
        public Permission[] GrantResults { get; private set; }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            RequestCode = requestCode;
            Permissions = permissions;
            GrantResults = grantResults;
        }
    }
}
