/*
 * Code-behind for a page whose XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockMedicationPage
    {
        public StockMedicationPage()
        {
            // Builds the page's elements from its XAML before anything uses them.
            InitializeComponent();
        }
    }
}
