/*
 * Tests the Droid head's IImageService and IShare as DependencyService returns them once the
 * launcher has started the main activity. The image tests write real PNG or JPEG files with
 * SkiaSharp into a temp subfolder, call the service, then read each file back with SKCodec to
 * check its format and size. The share test looks at the intents the application context recorded,
 * checking the chooser and the send intent inside it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Launcher;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;
using ZENDAVAN.XForms.Droid;
using ZENDAVAN.XForms.Shared.Dependencies;

namespace ZENDAVAN.Tests
{
    /// <summary>ImageService and Share as the started program finds them through DependencyService.</summary>
    public class DependencyTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the program is started again before every
        /// test. Application.Context is only created when it is still null, so its
        /// StartedActivities list grows across starts; that is why the share test reads the last
        /// intent.
        /// </summary>
        public DependencyTests()
        {
            AndroidStart.Start(typeof(MainActivity).Assembly);
        }

        /// <summary>
        /// Deletes any file left from an earlier run, so each test starts without it. File.Delete
        /// does not throw when the file is absent. The zendavan-tests folder also shows up as a
        /// segment of the content URI that the share test expects.
        /// </summary>
        private static string TempFile(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "zendavan-tests", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Delete(path);
            return path;
        }

        /// <summary>
        /// Fills the bitmap with one colour and encodes it at quality 100 in the given format, so
        /// only the size and format matter to the checks.
        /// </summary>
        private static void WriteImage(string path, int width, int height, SKEncodedImageFormat format)
        {
            using (var bitmap = new SKBitmap(width, height))
            using (var stream = File.Create(path))
            {
                bitmap.Erase(SKColors.CornflowerBlue);
                bitmap.Encode(stream, format, 100);
            }
        }

        [Fact]
        public async Task ResizeImage_shrinks_a_png_keeping_its_aspect_ratio()
        {
            string file = TempFile("graph.png");
            WriteImage(file, 400, 200, SKEncodedImageFormat.Png);

            await DependencyService.Get<IImageService>().ResizeImage(file, 100, 100);

            using (SKCodec codec = SKCodec.Create(file))
            {
                Assert.Equal(SKEncodedImageFormat.Png, codec.EncodedFormat);
                // 100x50 is the 400x200 source scaled by the smaller ratio, min(100/400, 100/200)
                // = 0.25, which fits the 100x100 box and keeps the 2:1 shape.
                Assert.Equal(new SKSizeI(100, 50), codec.Info.Size);
            }
        }

        [Fact]
        public async Task ResizeImage_keeps_the_size_of_a_small_image_and_rewrites_it_as_jpeg()
        {
            string file = TempFile("photo.jpg");
            WriteImage(file, 60, 40, SKEncodedImageFormat.Jpeg);
            // 60x40 already fits within 100x100, so the size must stay the same. The bytes must
            // still differ from these, which shows the file was decoded and written out again as
            // JPEG.
            byte[] before = File.ReadAllBytes(file);

            await DependencyService.Get<IImageService>().ResizeImage(file, 100, 100);

            Assert.NotEqual(before, File.ReadAllBytes(file));
            using (SKCodec codec = SKCodec.Create(file))
            {
                Assert.Equal(SKEncodedImageFormat.Jpeg, codec.EncodedFormat);
                Assert.Equal(new SKSizeI(60, 40), codec.Info.Size);
            }
        }

        [Fact]
        public async Task ResizeImage_leaves_a_missing_file_missing()
        {
            string file = TempFile("missing.jpg");

            // A path with no file behind it must not throw, and must not leave a new file behind.
            await DependencyService.Get<IImageService>().ResizeImage(file, 100, 100);

            Assert.False(File.Exists(file));
        }

        [Theory]
        [InlineData("audit.pdf", "application/pdf")]
        [InlineData("graph.png", "image/png")]
        [InlineData("notes.txt", "application/octet-stream")]
        public async Task Show_starts_a_chooser_for_the_content_uri_of_the_file(string name, string contentType)
        {
            string file = TempFile(name);
            File.WriteAllText(file, "report");

            await DependencyService.Get<IShare>().Show("Rapport", "Audit du 12/12", file);

            // The chooser carries the title. The wrapped send intent carries the MIME type, the
            // subject and the stream URI. The type comes from the extension, and .txt falls back
            // to application/octet-stream.
            Intent chooser = Android.App.Application.Context.StartedActivities.Last();
            Assert.Equal(Intent.ActionChooser, chooser.Action);
            Assert.Equal("Rapport", chooser.Extras[Intent.ExtraTitle]);
            var send = (Intent)chooser.Extras[Intent.ExtraIntent];
            Assert.Equal(Intent.ActionSend, send.Action);
            Assert.Equal(contentType, send.Type);
            Assert.Equal(new Uri("content://com.syvalix.zendavan.fileprovider/temp/zendavan-tests/" + name), send.Extras[Intent.ExtraStream]);
            Assert.Equal("Audit du 12/12", send.Extras[Intent.ExtraSubject]);
        }
    }
}
