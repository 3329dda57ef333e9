/*
 * Xamarin.Forms page with no logic of its own; its layout comes from compiled XAML.
 */
using VALMELIN.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LeavingNotificationView : ContentPage
    {
		public LeavingNotificationView ()
		{
			// Builds the controls declared in the paired XAML.
			InitializeComponent ();
		}
	}
}
