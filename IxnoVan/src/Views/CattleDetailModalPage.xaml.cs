/*
 * Code-behind for a XAML content page that implements ICattleDetailModalPage and refuses
 * back-button dismissal.
 */
using IxnoVan.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CattleDetailModalPage : ContentPage, ICattleDetailModalPage
    {
        public CattleDetailModalPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the device back button cannot
            // close this page.
            return true;
        }
    }
}
