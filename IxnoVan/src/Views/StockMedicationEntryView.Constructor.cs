using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockMedicationEntryView : ContentView
    {
        public StockMedicationEntryView()
        {
            // Builds the layout from markup; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
