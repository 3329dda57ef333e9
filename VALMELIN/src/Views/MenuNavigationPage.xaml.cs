/*
 * Code-behind for a Xamarin.Forms page defined in XAML.
 */
using Xamarin.Forms;

namespace VALMELIN.Views
{
    public partial class MenuNavigationPage : ContentPage
    {
        public MenuNavigationPage()
        {
            // Builds the XAML-declared controls; they stay null before this call.
            InitializeComponent();
        }
    }
}
