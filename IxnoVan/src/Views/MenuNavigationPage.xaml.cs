/*
 * Xamarin.Forms page code-behind whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuNavigationPage : ContentPage
    {
        public MenuNavigationPage()
        {
            // Builds the XAML controls, so named elements are null before this call.
            InitializeComponent();
        }
    }
}
