/*
 * Modal Xamarin.Forms page that builds its compiled XAML layout and swallows hardware back-button
 * presses, so the user cannot dismiss it that way.
 */
using IxnoVan.Localizations;
using IxnoVan.ViewModels;
using VALMELIN.Localizations;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AnimalOverViewModalPage : ContentPage, IAnimalOverviewModalPage
    {
        public AnimalOverViewModalPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true marks the press as handled, so the page stays open and must be closed
        /// from code.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

    }
}
