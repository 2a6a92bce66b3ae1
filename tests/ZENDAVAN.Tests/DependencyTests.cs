using System;
using System.IO;
using System.Threading.Tasks;
using Launcher;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;
using ZENDAVAN.XForms.Droid;
using ZENDAVAN.XForms.Shared.Dependencies;

namespace ZENDAVAN.Tests
{
    /// <summary>ImageService as the started program finds them through DependencyService.</summary>
    public class DependencyTests
    {
        public DependencyTests()
        {
            AndroidStart.Start(typeof(MainActivity).Assembly);
        }

        private static string TempFile(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "zendavan-tests", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Delete(path);
            return path;
        }

        private static void WriteImage(string path, int width, int height, SKEncodedImageFormat format)
        {
            using (var bitmap = new SKBitmap(width, height))
            using (var stream = File.Create(path))
            {
                bitmap.Erase(SKColors.CornflowerBlue);
                bitmap.Encode(stream, format, 100);
            }
        }

        private static SKCodec Read(string path) => SKCodec.Create(path);

        [Fact]
        public async Task ResizeImage_shrinks_a_png_keeping_its_aspect_ratio()
        {
            string file = TempFile("graph.png");
            WriteImage(file, 400, 200, SKEncodedImageFormat.Png);

            await DependencyService.Get<IImageService>().ResizeImage(file, 100, 100);

            using (SKCodec codec = Read(file))
            {
                Assert.Equal(SKEncodedImageFormat.Png, codec.EncodedFormat);
                Assert.Equal(new SKSizeI(100, 50), codec.Info.Size);
            }
        }

        [Fact]
        public async Task ResizeImage_keeps_the_size_of_a_small_image_and_rewrites_it_as_jpeg()
        {
            string file = TempFile("photo.jpg");
            WriteImage(file, 60, 40, SKEncodedImageFormat.Jpeg);
            byte[] before = File.ReadAllBytes(file);

            await DependencyService.Get<IImageService>().ResizeImage(file, 100, 100);

            Assert.NotEqual(before, File.ReadAllBytes(file));
            using (SKCodec codec = Read(file))
            {
                Assert.Equal(SKEncodedImageFormat.Jpeg, codec.EncodedFormat);
                Assert.Equal(new SKSizeI(60, 40), codec.Info.Size);
            }
        }

        [Fact]
        public async Task ResizeImage_leaves_a_missing_file_missing()
        {
            string file = TempFile("missing.jpg");

            await DependencyService.Get<IImageService>().ResizeImage(file, 100, 100);

            Assert.False(File.Exists(file));
        }
    }
}
