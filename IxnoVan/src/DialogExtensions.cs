/*
 * Shows two dialogs, each after hiding any wait dialog: a localized alert that a function is
 * unavailable for the current working focus, and a birth notification success popup pushed over
 * the app's main page.
 */
using Taldara.Components.XamarinForms;
using Rg.Plugins.Popup.Extensions;
using IxnoVan.Localizations;
using IxnoVan.Views;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace IxnoVan
{
    internal static class DialogExtensions 
    { 
        internal static async Task ShowFunctionDisabledDialogAsync(this IDialog dialog)
        {
            dialog.HideWaitDialog();

            await dialog.ShowAlertDialogAsync(
                Localized.lblNotAvailableForCurrentWorkingFocus, 
                Localized.applicationName);
        }

        internal static async Task ShowBirthDeathNotificationSuccessDialogAsync(this IDialog dialog, string notificationMessage)
        {
            dialog.HideWaitDialog();

            var page = new BirthNotificationSuccessfulDialogView(notificationMessage);
            await Application.Current.MainPage.Navigation.PushPopupAsync(page);
        }
    }
}
