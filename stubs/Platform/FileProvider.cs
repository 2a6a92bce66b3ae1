// Stand-in for the support library's FileProvider: finds the provider by its authority in the
// app's manifest, reads its paths file, and gives the content URI of a file under one of its paths.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;

namespace Android.Support.V4.Content
{
    public static class FileProvider
    {
        private static readonly XNamespace AndroidXml = "http://schemas.android.com/apk/res/android";

        public static Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            XElement provider = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")).Descendants("provider")
                .FirstOrDefault(p => ((string)p.Attribute(AndroidXml + "authorities")).Split(';').Contains(authority))
                ?? throw new ArgumentException("Couldn't find meta-data for provider with authority " + authority);
            string paths = provider.Elements("meta-data")
                .Single(m => (string)m.Attribute(AndroidXml + "name") == "android.support.FILE_PROVIDER_PATHS")
                .Attribute(AndroidXml + "resource").Value;
            string filePath = Path.GetFullPath(file.Path);

            // cache-path is the app's cache folder, which on Xamarin.Android is the temp folder.
            foreach (XElement root in XDocument.Load(AppResources.FilePath(paths)).Root.Elements("cache-path"))
            {
                string folder = Path.TrimEndingDirectorySeparator(Path.GetFullPath(Path.Combine(Path.GetTempPath(), (string)root.Attribute("path") ?? "")));
                if (filePath.StartsWith(folder + Path.DirectorySeparatorChar))
                {
                    string relative = filePath.Substring(folder.Length + 1);
                    return new Uri("content://" + authority + "/" + Uri.EscapeDataString((string)root.Attribute("name")) + "/"
                        + string.Join("/", relative.Split(Path.DirectorySeparatorChar).Select(Uri.EscapeDataString)));
                }
            }

            throw new ArgumentException("Failed to find configured root that contains " + filePath);
        }
    }
}
