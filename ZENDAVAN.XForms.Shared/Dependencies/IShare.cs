using System.Threading.Tasks;

namespace ZENDAVAN.XForms.Shared.Dependencies
{
    /// <summary>
    /// Shares a file through the platform's share sheet; each platform implements it.
    /// </summary>
    public interface IShare
    {
        Task Show(string title, string message, string filePath);
    }
}
