/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using IxnoVan.Localizations;
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PregnancyControlRegistrationPage : ContentPage
    {
        public PregnancyControlRegistrationPage()
        {
            // Builds the XAML-defined controls, so it must run before code touches any named
            // element.
            InitializeComponent();
        }
    }
}
