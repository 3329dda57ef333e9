/*
 * Code-behind that loads the Android leaving notification style page from XAML.
 */
using Xamarin.Forms;

namespace VALMELIN.Styles.Android
{
    public partial class LeavingNotificationStyles : ContentPage
    {
        public LeavingNotificationStyles()
        {
            InitializeComponent();
        }
    }
}
