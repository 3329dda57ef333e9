using IxnoVan.Localizations;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Extensions;

namespace IxnoVan.Views
{
    public partial class DeathBirthNotificationPage : ContentPage
    {
    }
}
