#pragma warning disable 1591
// Resource ids as Xamarin.Android's build writes them, with only those the code uses.

[assembly: global::Android.Runtime.ResourceDesignerAttribute("ZENDAVAN.XForms.Droid.Resource", IsApplication=true)]

namespace ZENDAVAN.XForms.Droid
{
	public partial class Resource
	{
		public partial class Layout
		{
			public const int Tabbar = 2130903040;
			public const int Toolbar = 2130903041;
		}

		public partial class Style
		{
			public const int MainTheme = 2131034112;
		}
	}
}
