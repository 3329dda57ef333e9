using Xamarin.Forms;

namespace VALMELIN.Views
{
    public partial class BirthNotificationView : ContentPage
    {
        public BirthNotificationView()
        {
            // Loads the XAML layout; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
