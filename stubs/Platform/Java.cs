// Stand-in for the Java classes the Droid head calls: java.io.File and java.lang.Math.
namespace Java.IO
{
    public class File
    {
        public File(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public bool Delete()
        {
            if (!System.IO.File.Exists(Path))
            {
                return false;
            }

            System.IO.File.Delete(Path);
            return true;
        }
    }
}

namespace Java.Lang
{
    public static class Math
    {
        public static float Min(float a, float b) => System.Math.Min(a, b);
    }
}
