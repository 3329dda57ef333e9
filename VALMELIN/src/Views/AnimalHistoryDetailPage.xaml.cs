/*
 * Code-behind for a Xamarin.Forms page whose content is declared in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.Views
{
    public partial class AnimalHistoryDetailPage : ContentPage
    {
        public AnimalHistoryDetailPage()
        {
            // Loads the XAML layout, so named controls exist only after this call.
            InitializeComponent();
        }
    }
}
