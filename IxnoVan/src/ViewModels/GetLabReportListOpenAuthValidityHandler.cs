/*
 * Loads the lab report list while a wait dialog is shown, running the manager call through the
 * access validity handler with true as its second argument. The method always returns a sequence.
 * A null result becomes empty, and on any exception the wait dialog is hidden, an alert is shown
 * and an empty sequence is returned. A DomainException shows its own message, and any other
 * exception shows a generic unknown error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    public class GetLabReportListOpenAuthValidityHandler : IGetLabReportListHandler
    {
        private readonly IDialog _dialog;
        private readonly IAccessValidityAwareHandler _accessValidityAwareHandler;
        private readonly ILabReportListManager _labReportListManager;

        public GetLabReportListOpenAuthValidityHandler(IDialog dialog, IAccessValidityAwareHandler accessValidityAwareHandler, ILabReportListManager labReportListManager)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _accessValidityAwareHandler = accessValidityAwareHandler ?? throw new ArgumentNullException(nameof(accessValidityAwareHandler));
            _labReportListManager = labReportListManager ?? throw new ArgumentNullException(nameof(labReportListManager));
        }

        public virtual async Task<IEnumerable<LabReportListItemData>> GetLabReportListAsync()
        {
            try
            {
                // Hiding first closes any wait dialog already open before the new one appears.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

                var result = await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _labReportListManager.GetLabReportListAsync(), true);

                _dialog.HideWaitDialog();
                // A null result from the manager becomes an empty sequence, so callers never get
                // null.
                return result ?? Enumerable.Empty<LabReportListItemData>();
            }
            catch (DomainException e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(e.Message, Localized.titleLabReport);
            }
            catch (Exception e)
            {
                // The exception is discarded, and only the generic message reaches the user.
                _ = e;
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleLabReport);
            }

            return Enumerable.Empty<LabReportListItemData>();
        }
    }
}
