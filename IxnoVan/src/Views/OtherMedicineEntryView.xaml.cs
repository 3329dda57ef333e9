using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OtherMedicineEntryView : ContentView
    {
        public OtherMedicineEntryView()
        {
            // Builds the markup-defined controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
