/*
 * Code-behind for a XAML page compiled at build time.
 */
using VALMELIN.Localizations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.Styles.iOS
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserInfoStyles : ContentPage
    {
        public UserInfoStyles()
        {
            // Creates the elements declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
