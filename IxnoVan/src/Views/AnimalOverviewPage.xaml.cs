/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AnimalOverviewPage : ContentPage
    {
        public AnimalOverviewPage()
        {
            // Builds the XAML-declared controls, so it must run before they are used.
            InitializeComponent();
        }
    }
}
