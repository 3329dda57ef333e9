using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxnoVan.Localizations;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InseminationListPage : ContentPage
    {
        public InseminationListPage()
        {
            // Builds the XAML tree, including MainGrid, which the row tap commands bind through.
            InitializeComponent();
        }

    }
}
