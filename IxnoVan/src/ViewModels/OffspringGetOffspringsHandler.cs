/*
 * Loads the offspring of one animal for the offspring list. It asks the list manager for breed
 * offspring and then base offspring, each through the access-validity wrapper, and merges the two
 * lists. A wait dialog covers both requests. Failures inside the try end in an alert and an empty
 * sequence rather than a thrown exception, so the caller always gets a collection back.
 */
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
    public class OffspringGetOffspringsHandler : IOffspringGetOffspringsHandler
    {
        private readonly IDialog _dialog;
        private readonly IAccessValidityAwareHandler _accessValidityAwareHandler;
        private readonly IOffSpringListManager _manager;

        public OffspringGetOffspringsHandler(IDialog dialog, IAccessValidityAwareHandler accessValidityAwareHandler, IOffSpringListManager manager)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _accessValidityAwareHandler = accessValidityAwareHandler ?? throw new ArgumentNullException(nameof(accessValidityAwareHandler));
        }

        public async Task<IEnumerable<OffspringData>> GetOffspringsAsync(string earTagNumber, bool isForeignAnimal)
        {
            try
            {
                // Clears a wait dialog that may still be open before showing the one for this
                // load.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblWait);
                var breedOffsprings = await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _manager.GetBreedOffspringsAsync(earTagNumber), true);
                // A null result is replaced by an empty list so MergeOffspringLists always gets
                // two non-null lists.
                var breedList = breedOffsprings ?? new List<OffspringData>();
                var baseOffsprings = await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _manager.GetBaseOffspringsAsync(earTagNumber, isForeignAnimal), true);
                var baseList = baseOffsprings ?? new List<OffspringData>();
                var offspringList = _manager.MergeOffspringLists(breedList, baseList);
                _dialog.HideWaitDialog();
                return offspringList;
            }
            catch (DomainException ex)
            {
                // Domain errors show their own message; any other exception falls to the generic
                // unknown-error message below.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.msgNotificationResultTitle);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.msgNotificationResultTitle);
            }
            return Enumerable.Empty<OffspringData>();
        }
    }
}
