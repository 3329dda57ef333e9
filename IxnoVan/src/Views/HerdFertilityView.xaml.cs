/*
 * Code-behind for a XAML-compiled content view; it adds no logic beyond loading its markup.
 */
using IxnoVan.CustomControls;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;
using IxnoVan.ChartJS.Models;
using IxnoVan.ViewModels;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HerdFertilityView : ContentView
    {
        public HerdFertilityView()
        {
            // Builds the controls declared in the paired XAML, so named elements exist only after
            // this call.
            InitializeComponent();
        }


    }
}
