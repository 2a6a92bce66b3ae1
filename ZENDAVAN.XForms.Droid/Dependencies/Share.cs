/*
 * Shares one file through the Android chooser. It picks a MIME type from the file extension,
 * exposes the file as a content URI through a FileProvider, and starts the chooser from the
 * application context.
 */
using Android.App;
using Android.Content;
using ZENDAVAN.XForms.Shared.Dependencies;
using Java.IO;
using Android.Support.V4.Content;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZENDAVAN.XForms.Droid.Dependencies;

[assembly: Dependency(typeof(Share))]

namespace ZENDAVAN.XForms.Droid.Dependencies
{
    public class Share : IShare
    {
        private readonly Context _context;

        public Share()
        {
            _context = Android.App.Application.Context;
        }

        public Task Show(string title, string message, string filePath)
        {
            // Takes everything after the last dot, lowercased. A path with no dot gives
            // LastIndexOf -1, so the whole path becomes the extension and falls through to the
            // generic binary type.
            string extension = filePath.Substring(filePath.LastIndexOf(".") + 1).ToLower();
            string contentType = string.Empty;

            switch (extension)
            {
                case "pdf":
                    contentType = "application/pdf";
                    break;
                case "png":
                    contentType = "image/png";
                    break;
                default:
                    contentType = "application/octet-stream";
                    break;
            }
            var intent = new Intent(Intent.ActionSend);
            intent.SetType(contentType);
            File file = new File(filePath);
            intent.PutExtra(Intent.ExtraStream, FileProvider.GetUriForFile(Forms.Context.ApplicationContext, "com.syvalix.zendavan.fileprovider", file));
            intent.PutExtra(Intent.ExtraText, string.Empty);
            intent.PutExtra(Intent.ExtraSubject, message ?? string.Empty);

            var chooserIntent = Intent.CreateChooser(intent, title ?? string.Empty);
            chooserIntent.SetFlags(ActivityFlags.ClearTop);
            // NewTask is required because the chooser is started from the application context
            // rather than from an activity.
            chooserIntent.AddFlags(ActivityFlags.NewTask);

            _context.StartActivity(chooserIntent);

            // The chooser is launched synchronously, so an already completed task is returned.
            return Task.FromResult(true);
        }
    }
}
