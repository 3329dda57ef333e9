/*
 * Code-behind for a Xamarin.Forms page compiled from XAML, adding no behavior beyond building its
 * markup.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderCattleEarTagsPage : ContentPage
    {
        public OrderCattleEarTagsPage()
        {
            // Creates the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
