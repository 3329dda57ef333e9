/*
 * A Xamarin.Forms content page whose XAML layout is compiled at build time.
 */
using IxnoVan.Localizations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InbreedingDegreePage : ContentPage
    {
        public InbreedingDegreePage()
        {
            // Builds the page's controls from its XAML; named controls are unset until this runs.
            this.InitializeComponent();
        }
    }
}
