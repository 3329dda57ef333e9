/*
 * Code-behind for a Xamarin.Forms page whose content is declared in XAML.
 */
using Xamarin.Forms;

namespace VALMELIN
{
    public partial class SplashPage : ContentPage
    {
        public SplashPage()
        {
            // Builds the XAML-declared content; without this call the page shows nothing.
            this.InitializeComponent();
        }
    }
}
