/*
 * Code-behind for a partial class compiled from XAML at build time; constructing it builds what
 * its markup declares.
 */
using Taldara.CustomControls;
using IxnoVan.Localizations;
using Xamarin.Forms.Xaml;

namespace IxnoVan.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomControlResources
    {
        public CustomControlResources()
        {
            // Without this call the markup-defined contents are never created.
            InitializeComponent();
        }
    }
}
