/*
 * Shows a Xamarin.Forms page, loaded from its compiled XAML, that the back button cannot dismiss.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class AppUpdatePage : ContentPage
    {
        public AppUpdatePage()
        {
            InitializeComponent();
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the page stays open.
            return true;
        }
    }
}
