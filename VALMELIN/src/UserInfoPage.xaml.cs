/*
 * Shows a XAML-built page and sets its top padding to 20 whenever it appears without a parent
 * navigation page.
 */
using Xamarin.Forms;

namespace VALMELIN
{
    public partial class UserInfoPage : ContentPage
    {
        public UserInfoPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            if (!(this.Parent is NavigationPage))
            {
                // Only the top edge changes, and it is set rather than added, so repeated
                // appearances never stack extra padding.
                Padding = new Thickness(Padding.Left, 20, Padding.Right, Padding.Bottom);
            }

            base.OnAppearing();
        }
    }
}
