using Xamarin.Forms;

namespace VALMELIN.Views
{
    public partial class BirthNotificationView : ContentPage
    {
    }
}
