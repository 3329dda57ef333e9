/*
 * Code-behind for a XAML content view whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.ItemViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstrusHistoryItemView : ContentView
    {
        public EstrusHistoryItemView()
        {
            // Builds the controls declared in the XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
