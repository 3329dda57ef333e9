/*
 * Code-behind for a XAML-defined view whose markup is compiled at build time.
 */
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.ItemViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OffspringItemView : ContentView
    {
        public OffspringItemView()
        {
            // Builds the view from its XAML; named child elements stay unset until this runs.
            InitializeComponent();
        }
    }
}
