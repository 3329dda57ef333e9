/*
 * Xamarin.Forms page whose content is declared in its XAML, which is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TreatmentExtendedFindingSelectionPage : ContentPage
    {
        public TreatmentExtendedFindingSelectionPage()
        {
            // Builds the XAML-declared controls, so none exist before this call.
            InitializeComponent();
        }
    }
}
