/*
 * Code-behind for a Xamarin.Forms page whose content is declared in build-compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Styles.Android
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommonStyles : ContentPage
    {
        public CommonStyles()
        {
            // Loads the XAML-declared content; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
