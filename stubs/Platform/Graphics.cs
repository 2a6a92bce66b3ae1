// Stand-in for Android's bitmap API (Android.Graphics) and Android.Util.Size: the decoding,
// scaling and encoding are handed on to SkiaSharp.
using System;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public struct AndroidBitmapInfo
    {
        public uint Width { get; set; }
        public uint Height { get; set; }
    }

    public sealed class Bitmap : IDisposable
    {
        public enum CompressFormat
        {
            Jpeg,
            Png
        }

        private readonly SKBitmap _bitmap;

        internal Bitmap(SKBitmap bitmap)
        {
            _bitmap = bitmap;
        }

        public AndroidBitmapInfo GetBitmapInfo() => new AndroidBitmapInfo { Width = (uint)_bitmap.Width, Height = (uint)_bitmap.Height };

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) =>
            new Bitmap(src._bitmap.Resize(new SKImageInfo(dstWidth, dstHeight), new SKSamplingOptions(filter ? SKFilterMode.Linear : SKFilterMode.Nearest)));

        public bool Compress(CompressFormat format, int quality, Stream stream) =>
            _bitmap.Encode(stream, format == CompressFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, quality);

        public void Recycle() => _bitmap.Dispose();

        public void Dispose() => _bitmap.Dispose();
    }

    public static class BitmapFactory
    {
        public class Options
        {
            public bool InJustDecodeBounds { get; set; }
            public bool InPurgeable { get; set; }
        }

        /// <summary>Null for a missing or undecodable file, as on Android.</summary>
        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            // The options are ignored, so InJustDecodeBounds still decodes the whole image and
            // returns a bitmap, unlike Android, which returns null and only fills in the bounds.
            SKBitmap bitmap = File.Exists(pathName) ? SKBitmap.Decode(pathName) : null;
            return bitmap == null ? null : new Bitmap(bitmap);
        }
    }
}

namespace Android.Util
{
    public class Size
    {
        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }
}
