/*
 * Popup page built entirely from its compiled XAML, with no logic of its own.
 */
using Xamarin.Forms.Xaml;

namespace IxnoVan.Navigation
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InternetToastInfoPage : Rg.Plugins.Popup.Pages.PopupPage
	{
		#region -- Public constructors --
		public InternetToastInfoPage()
		{
			InitializeComponent();
		}
		#endregion
	}
}
