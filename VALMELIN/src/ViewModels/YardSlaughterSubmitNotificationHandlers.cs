/*
 * Backs the submit action of the yard slaughter notification page. CanSubmitNotification allows
 * submitting once an ear tag is chosen. OnSubmitNotificationAsync sends the slaughter date, the
 * ear tag and the signed-in user's VALMELIN number behind a wait dialog, confirms success, then
 * returns to the previous page.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// Sends the yard slaughter notification for the signed-in VALMELIN number and closes the page.
    /// </summary>
    public class YardSlaughterSubmitNotificationHandlers : IYardSlaughterSubmitNotificationHandlers
    {
        private readonly IYardSlaughterSubmitRequestManager _submitRequestManager;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;

        public YardSlaughterSubmitNotificationHandlers(IYardSlaughterSubmitRequestManager submitRequestManager, ICurrentLoginUserInfo currentLoginUserInfo,
            INamedNavigation navigator, IDialog dialog)
        {
            // A null dependency throws at construction.
            _submitRequestManager = submitRequestManager ?? throw new ArgumentNullException(nameof(submitRequestManager));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
        }

        public virtual bool CanSubmitNotification(IYardSlaughterNotificationViewModel viewModel)
        {
            // Null, empty and whitespace-only values such as " " all disable submitting.
            return !string.IsNullOrWhiteSpace(viewModel.SelectedEarTagNumber);
        }

        /// <summary>
        /// Sends whatever SelectedEarTagNumber holds, because this method does not call
        /// CanSubmitNotification itself.
        /// </summary>
        public virtual async Task OnSubmitNotificationAsync(IYardSlaughterNotificationViewModel viewModel)
        {
            _dialog.ShowWaitDialog(Localized.lblWait);
            await _submitRequestManager.SubmitNotificationAsync(viewModel.SlaughterDate, viewModel.SelectedEarTagNumber,
                _currentLoginUserInfo.CurrentUser.VALMELINNumber.Value);
            _dialog.HideWaitDialog();

            // This is awaited before navigating, so the page stays open until the user dismisses
            // the success alert.
            await _dialog.ShowAlertDialogAsync(Localized.msgNotificationResultSuccessMessage, Localized.titleYardSlaughterNotification);
            await _navigator.GoBackAsync();
        }
    }
}
