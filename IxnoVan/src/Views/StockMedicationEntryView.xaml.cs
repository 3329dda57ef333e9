/*
 * Code-behind for a reusable view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockMedicationEntryView : ContentView
    {
        public StockMedicationEntryView()
        {
            // Builds the XAML elements, so it must run before any are used.
            InitializeComponent();
        }
    }
}
