using System.Threading.Tasks;

namespace ZENDAVAN.XForms.Shared.Dependencies
{
    /// <summary>
    /// Resizes an image file in place; each platform implements it.
    /// </summary>
    public interface IImageService
    {
        Task ResizeImage(string sourceFile, float maxWidth, float maxHeight);
    }
}
