using IxnoVan.Localizations;
using IxnoVan.Views.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    public partial class UserProfilePage : ContentPage, IUserProfilePage
    {
    }
}
