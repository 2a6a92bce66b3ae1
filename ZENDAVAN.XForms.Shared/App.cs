using Xamarin.Forms;

namespace ZENDAVAN.XForms.Shared
{
    /// <summary>
    /// The shared application that each platform head loads. Its pages are not part of this code,
    /// so it starts on a plain page.
    /// </summary>
    public class App : Application
    {
        public App()
        {
            MainPage = new ContentPage();
        }
    }
}
