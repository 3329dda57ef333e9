/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time; the
 * constructor only loads that markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Taldara.Components.XamarinForms.Utilities;
using Taldara.CustomControls;
using IxnoVan.CustomControls;
using IxnoVan.Converters;
using VALMELIN;
using IxnoVan.Localizations;
using IxnoVan.ViewModels;
using VALMELIN.Localizations;

namespace IxnoVan.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SwineArrivalNotificationPage : ContentPage {
        public SwineArrivalNotificationPage () {
			// Must run first so the elements declared in XAML exist.
			InitializeComponent ();
		}
	}
}
