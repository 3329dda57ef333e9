/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using IxnoVan.Localizations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EarTagQueryPage : ContentPage
    {
        public EarTagQueryPage()
        {
            // Builds the XAML-declared controls; named elements stay null before this call.
            InitializeComponent();
        }
    }
}
