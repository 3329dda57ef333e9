/*
 * Code-behind for a Xamarin.Forms page whose layout is defined in XAML.
 */
using Xamarin.Forms;

namespace VALMELIN.Views
{
    public partial class ArrivalNotificationView : ContentPage
    {
        public ArrivalNotificationView()
        {
            // Loads the XAML-declared controls; without it the page stays empty.
            InitializeComponent();
        }
    }
}
