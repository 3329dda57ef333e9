/*
 * Fetches cattle status for one ear tag through the access-validity handler while a wait dialog is
 * shown, and turns any failure into an alert plus a null result. SCEarTagQueryViewModel navigates
 * to the status page only when the result is non-null.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using VALMELIN.Localizations;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.ViewModels
{
    public class GetCattleStatusHandler : IGetCattleStatusHandler
    {
        private readonly IDialog _dialog;
        private readonly IAccessValidityAwareHandler _accessValidityAwareHandler;
        private readonly ISCEartagQueryManager _eartagQueryManager;

        public GetCattleStatusHandler(IDialog dialog,
                                                 IAccessValidityAwareHandler accessValidityAwareHandler,
                                                 ISCEartagQueryManager eartagQueryManager)
        {
            _eartagQueryManager = eartagQueryManager ?? throw new ArgumentNullException(nameof(eartagQueryManager));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _accessValidityAwareHandler = accessValidityAwareHandler ?? throw new ArgumentNullException(nameof(accessValidityAwareHandler));
        }

        public virtual async Task<CattleStatusData> GetCattleStatusDataAsync(string earTagNumber)
        {
            // Remains null if either catch runs; the caller treats null as "already alerted, do
            // nothing".
            CattleStatusData cattleStateData = null;

            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblWait);
                // The lambda captures earTagNumber so the access-validity handler can run the
                // manager call itself.
                cattleStateData = await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _eartagQueryManager.GetCattleStatusDataAsync(earTagNumber), true);
                _dialog.HideWaitDialog();
            }
            catch (DomainException ex)
            {
                // Needed in both catches because the hide after the awaited call is skipped when
                // it throws.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.msgNotificationResultTitle);
            }
            catch (Exception)
            {
                // For any non-domain exception only the generic localized text is shown, and the
                // exception's own message is dropped.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.msgNotificationResultTitle);
            }

            return cattleStateData;
        }
    }
}
