/*
 * Code-behind for a Xamarin.Forms view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TreatmentEntryView : ContentView
    {
        public TreatmentEntryView()
        {
            // Builds the controls declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
