/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeathBirthNotificationPage : ContentPage
    {
        public DeathBirthNotificationPage()
        {
            // Builds the controls declared in XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
