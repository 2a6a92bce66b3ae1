/*
 * Shrinks an image file in place on a background thread. It decodes the file, scales it by one
 * factor that fits the given bounds and keeps its proportions, then overwrites the same path.
 * Images near their target size keep their dimensions but are still re-encoded: as PNG when the
 * path ends in png, and as JPEG otherwise.
 */
using Android.Graphics;
using ZENDAVAN.XForms.Shared.Dependencies;
using Java.IO;
using System;
using System.Threading.Tasks;
using Math = Java.Lang.Math;
using Xamarin.Forms;
using ZENDAVAN.XForms.Droid.Dependencies;

[assembly: Dependency(typeof(ImageService))]

namespace ZENDAVAN.XForms.Droid.Dependencies
{
    public class ImageService : IImageService
    {
        public async Task ResizeImage(string sourceFile, float maxWidth, float maxHeight)
        {
            // Decoding, scaling and writing run on a pool thread, and the returned task completes
            // only after the file has been rewritten.
            await Task.Run(() =>
            {
                BitmapFactory.Options options = new BitmapFactory.Options
                {
                    InJustDecodeBounds = false,
                    InPurgeable = true
                };

                using (Bitmap originalBitmap = BitmapFactory.DecodeFile(sourceFile, options))
                {
                    // A file that cannot be decoded gives null; it is then left untouched and the
                    // task still completes normally.
                    if (originalBitmap != null)
                    {
                        Android.Util.Size size = new Android.Util.Size((int)originalBitmap.GetBitmapInfo().Width, (int)originalBitmap.GetBitmapInfo().Height);
                        //Width and height values are set maintaining the aspect ratio of the image
                        float scale = Math.Min(maxWidth / size.Width, maxHeight / size.Height);
                        int newWidth;
                        int newHeight;
                        // For example, a 4000x3000 image with bounds of 1000x1000 gives scale
                        // min(0.25, 0.333) = 0.25 and becomes 1000x750. Any scale above 0.9,
                        // including an upscale, keeps the original dimensions.
                        if (scale <= 0.9)
                        {
                            newWidth = (int)(scale * size.Width);
                            newHeight = (int)(scale * size.Height);
                        }
                        else
                        {
                            newWidth = size.Width;
                            newHeight = size.Height;
                        }

                        using (Bitmap resizedBitmap = Bitmap.CreateScaledBitmap(originalBitmap, newWidth, newHeight, true))
                        {
                            // OpenWrite does not truncate an existing file, so without this delete
                            // a shorter encoding would leave stale trailing bytes.
                            new Java.IO.File(sourceFile).Delete();
                            using (var stream = System.IO.File.OpenWrite(sourceFile))
                            {
                                if (sourceFile.ToLower().EndsWith("png"))
                                    resizedBitmap.Compress(Bitmap.CompressFormat.Png, 60, stream);
                                else
                                    resizedBitmap.Compress(Bitmap.CompressFormat.Jpeg, 60, stream);
                            }

                            resizedBitmap.Recycle();
                        }

                        originalBitmap.Recycle();
                    }
                }
            });
        }
    }
}
