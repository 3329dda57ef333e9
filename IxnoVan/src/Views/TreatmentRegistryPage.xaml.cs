/*
 * Builds a page from compiled XAML and blocks both ways back: the navigation bar's back button and
 * the device back button.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TreatmentRegistryPage : ContentPage
    {
        public TreatmentRegistryPage()
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
        }

        /// <summary>
        /// Returning true marks the press as handled, so the page stays on the navigation stack.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // Prevent the default back button
            return true;
        }
    }
}
