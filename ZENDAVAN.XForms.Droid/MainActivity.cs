/*
 * Starts the Android app and hands control to the shared Forms App. OnCreate sets the tab and
 * toolbar layouts, swaps the splash theme for the main theme, and initializes the Forms, maps,
 * image, carousel and dialog libraries. It then copies bundled fonts and images from the app's
 * assets into the temp directory and records the current activity before loading the App.
 * Permission results are passed on to the permissions plugin.
 */
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using ImageCircle.Forms.Plugin.Droid;
using InTheHand.Forms.Platform.Android;
using CarouselView.FormsPlugin.Android;
using Acr.UserDialogs;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using ZENDAVAN.XForms.Droid.Dependencies;
using System.Resources;
using Android.Content.Res;

namespace ZENDAVAN.XForms.Droid
{
	[Activity(Label = "ZENDAVAN", Icon = "@drawable/icon", Theme = "@style/Splash", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
	public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
	{
        protected override void OnCreate(Bundle bundle)
        {
            // These are set before base.OnCreate so the activity's layouts are known when it
            // builds its views.
            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.TabLayoutResource = Resource.Layout.Tabbar;
            Xamarin.Forms.Platform.Android.FormsAppCompatActivity.ToolbarResource = Resource.Layout.Toolbar;

            // Replaces the Splash theme named in the Activity attribute before base.OnCreate runs.
            SetTheme(Resource.Style.MainTheme);

            base.OnCreate(bundle);

            FFImageLoading.Forms.Droid.CachedImageRenderer.Init();

            ExtendedGeocoder.SetContext(this);

            Xamarin.FormsMaps.Init(this, bundle);
            Xamarin.Forms.Forms.Init(this, bundle);
            ImageCircleRenderer.Init();

            InTheHandForms.Init();
            CarouselViewRenderer.Init();

            // Given as a function, so the activity is looked up each time one is needed rather
            // than captured once here.
            UserDialogs.Init(() => (Activity)Xamarin.Forms.Forms.Context);

            // Runs before LoadApplication, so the copies already exist when the shared App starts;
            // nothing here catches a missing asset, so one would stop OnCreate.
            CopyBundleResources();

			CrossCurrentActivity.Current.Activity = this;

            LoadApplication(new Shared.App());
        }

        private void CopyBundleResources()
        {
            CopyBundleResource("ARIALUNI", "TTF");
            CopyBundleResource("Wingding", "ttf");
            CopyBundleResource("PdfImageCanard", "jpg");
            CopyBundleResource("PdfImageDinde", "jpg");
            CopyBundleResource("PdfImagePorc", "png");
            CopyBundleResource("PdfImagePoule", "jpg");
            CopyBundleResource("PdfImagePoussin", "jpg");
            CopyBundleResource("PdfImageRepro", "jpg");
            CopyBundleResource("PdfVaxxiCalulcatorCover", "jpg");
            CopyBundleResource("PdfVaccinIBDColor", "jpg");
        }

        private void CopyBundleResource(string filename, string extension)
        {
            // For example, ("Wingding", "ttf") gives <temp>/Wingding.ttf, and the asset opened is
            // "Wingding.ttf".
            string fileToSave = System.IO.Path.Combine(System.IO.Path.GetTempPath(), filename + "." + extension);
            if (File.Exists(fileToSave))
            {
                File.Delete(fileToSave);
            }

            using (Stream assetsStream = Assets.Open(filename + "." + extension))
            {
                using (FileStream stream = new FileStream(fileToSave, FileMode.Create))
                {
                    byte[] buffer = new byte[2048];
                    int read = 0;
                    // Copies in 2048-byte chunks and writes only the bytes read, so the last
                    // partial chunk adds no padding; the loop stops when Read returns 0.
                    while ((read = assetsStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        stream.Write(buffer, 0, read);
                    }
                }
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            // Forwarded so that permission requests made through the plugin receive their results.
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
