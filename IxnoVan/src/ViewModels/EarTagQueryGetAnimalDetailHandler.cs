/*
 * Wraps the ear-tag query manager's three animal lookups so each runs through the access-validity
 * handler and ends in either a value or a user alert, not a thrown exception. GetAnimalDetailAsync
 * is the only one that takes the ear tag and the only one that shows a wait dialog.
 * SCEarTagQueryViewModel calls the other two only after it returned non-null. On failure each
 * returns its type's default: null for data, false for the foreign flag.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.ViewModels
{
    public class EarTagQueryGetAnimalDetailHandler : IEarTagQueryGetAnimalDetailHandler, IGetAnimalDetailHandler
    {
        private readonly IDialog _dialog;
        private readonly IAccessValidityAwareHandler _accessValidityAwareHandler;
        private readonly ISCEartagQueryManager _manager;

        public EarTagQueryGetAnimalDetailHandler(IDialog dialog,
                                                 IAccessValidityAwareHandler accessValidityAwareHandler,
                                                 ISCEartagQueryManager manager)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _accessValidityAwareHandler = accessValidityAwareHandler ?? throw new ArgumentNullException(nameof(accessValidityAwareHandler));
        }

        #region IEarTagQueryGetAnimalDetailHandler members
        public virtual async Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber)
        {
            // Stays null when either catch runs, so a null result tells the caller the lookup
            // failed and an alert was already shown.
            AnimalDetailData animalDetailData = null;

            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblWait);
                // The manager call is passed as a lambda that captures the ear tag, so the
                // access-validity handler decides when to invoke it.
                animalDetailData = await _accessValidityAwareHandler.AccessValidityAwareAsync<AnimalDetailData>(() => _manager.GetAnimalDetailAsync(earTagNumber), true);
                _dialog.HideWaitDialog();
            }
            catch (DomainException ex)
            {
                // The wait dialog is hidden again in each catch because the hide after the await
                // is skipped when the call throws. A DomainException's message is shown as is,
                // while any other exception gets the generic unknown-error text.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.msgNotificationResultTitle);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.msgNotificationResultTitle);
            }

            return animalDetailData;
        }

        public virtual async Task<bool> IsAnimalForeignAsync()
        {
            // False is also the failure value, so a failed check reads the same as "not foreign"
            // to the caller.
            bool isForeign = false;
            try
            {
                // The manager method takes no ear tag, so it is passed as a method group rather
                // than a lambda.
                isForeign = await _accessValidityAwareHandler.AccessValidityAwareAsync(_manager.IsAnimalForeignAsync, true);
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.msgNotificationResultTitle);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.msgNotificationResultTitle);
            }
            return isForeign;
        }

        public virtual async Task<AnimalData> GetAnimalDataAsync()
        {
            // Null on failure; SCEarTagQueryViewModel puts this value into the overview tuple
            // without checking it.
            AnimalData animalData = null;
            try
            {
                animalData = await _accessValidityAwareHandler.AccessValidityAwareAsync(_manager.GetAnimalDataAsync, true);
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.msgNotificationResultTitle);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.msgNotificationResultTitle);
            }
            return animalData;
        }
        #endregion
    }
}
