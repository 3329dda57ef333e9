using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    public partial class StockMedicationEntryView : ContentView
    {
    }
}
