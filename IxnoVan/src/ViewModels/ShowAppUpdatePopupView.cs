/*
 * Shows app update information in a popup pushed onto the current main page's navigation through
 * the Rg.Plugins.Popup extension, so Application.Current.MainPage must be set.
 */
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using IxnoVan.Views;

namespace IxnoVan.ViewModels
{
    public class ShowAppUpdatePopupView : IShowAppUpdatePopupView
    {
        public virtual Task ShowAsync(string appUpdateInfo)
        {
            var appUpdatePopup = new AppUpdatePopupView(appUpdateInfo);
            return Xamarin.Forms.Application.Current.MainPage.Navigation.PushPopupAsync(appUpdatePopup);
        }
    }
}
