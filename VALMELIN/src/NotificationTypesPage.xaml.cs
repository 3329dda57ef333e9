/*
 * Xamarin.Forms page whose constructor only builds the layout declared in its XAML.
 */
using Xamarin.Forms;

using VALMELIN.Navigation;

namespace VALMELIN
{
    public partial class NotificationTypesPage : ContentPage
    {
        public NotificationTypesPage()
        {
            InitializeComponent();
        }
    }
}
