/*
 * Starts the Droid head through the launcher and checks what the start leaves behind: asset copies
 * in the temp folder, the shared App loaded, the theme and both layouts resolved, a missing asset
 * failing the start, and permission results passed on to the plug-in.
 */
using System;
using System.IO;
using Android.Content.PM;
using Launcher;
using Plugin.Permissions;
using Xunit;
using ZENDAVAN.XForms.Droid;
using ZENDAVAN.XForms.Shared;

// Every test starts the program, which copies the same files into the temp folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZENDAVAN.Tests
{
    public class StartTests
    {
        private static readonly string AssetsFolder = Path.Combine(AppContext.BaseDirectory, "Assets");

        [Fact]
        public void Start_replaces_the_temp_copies_of_the_assets_and_loads_App()
        {
            // A stale 5000-byte file under an asset's name must be overwritten, which the byte
            // comparison below proves.
            string olderCopy = Path.Combine(Path.GetTempPath(), "PdfImagePorc.png");
            File.WriteAllBytes(olderCopy, new byte[5000]);

            var activity = AndroidStart.Start(typeof(MainActivity).Assembly);

            string[] assets = Directory.GetFiles(AssetsFolder);
            // Pins the asset count, so adding or removing an asset breaks this test until the
            // number is updated.
            Assert.Equal(10, assets.Length);
            foreach (string asset in assets)
            {
                Assert.Equal(File.ReadAllBytes(asset), File.ReadAllBytes(Path.Combine(Path.GetTempPath(), Path.GetFileName(asset))));
            }
            Assert.IsType<App>(Xamarin.Forms.Application.Current);
            Assert.Equal("@style/MainTheme", activity.Theme);
            Assert.Equal(new[] { "@layout/Tabbar", "@layout/Toolbar" }, activity.Layouts);
        }

        [Fact]
        public void Start_fails_on_a_missing_asset()
        {
            string asset = Path.Combine(AssetsFolder, "Wingding.ttf");
            // The font is moved away and put back in finally, so later tests still find it even
            // when an assertion here fails. The error's FileName must be the asset's path in the
            // Assets folder.
            File.Move(asset, asset + ".away");
            try
            {
                var error = Assert.Throws<FileNotFoundException>(() => AndroidStart.Start(typeof(MainActivity).Assembly));
                Assert.Equal(asset, error.FileName);
            }
            finally
            {
                File.Move(asset + ".away", asset);
            }
        }

        [Fact]
        public void Permission_results_reach_the_base_activity_and_Plugin_Permissions()
        {
            var activity = AndroidStart.Start(typeof(MainActivity).Assembly);
            string[] permissions = { "android.permission.CAMERA" };
            Permission[] results = { Permission.Granted };

            activity.OnRequestPermissionsResult(42, permissions, results);

            Assert.Equal(42, PermissionsImplementation.Current.RequestCode);
            // Assert.Same shows the very arrays given to the activity reach
            // PermissionsImplementation.Current.
            Assert.Same(permissions, PermissionsImplementation.Current.Permissions);
            Assert.Same(results, PermissionsImplementation.Current.GrantResults);
        }
    }
}
