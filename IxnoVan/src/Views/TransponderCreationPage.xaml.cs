/*
 * Popup page whose layout comes from its XAML, compiled at build time.
 */
using Rg.Plugins.Popup.Pages;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TransponderCreationPage: PopupPage
	{
		public TransponderCreationPage ()
		{
			// Builds the XAML-declared content, which does not exist before this call.
			InitializeComponent ();
		}
	}
}
