/*
 * Loads the Android user info style page from its XAML.
 */
using Xamarin.Forms;

namespace VALMELIN.Styles.Android
{
    public partial class UserInfoStyles : ContentPage
    {
        public UserInfoStyles()
        {
            InitializeComponent();
        }
    }
}
