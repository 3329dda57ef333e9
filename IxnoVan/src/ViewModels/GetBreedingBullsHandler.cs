/*
 * Fetches the list of breeding bulls for the UI, wrapping the manager call in the access-validity
 * handler and a wait dialog. Its result is never null: on success it returns the materialized
 * list, and on an empty result, a DomainException or any other exception it shows an alert under
 * the estrus-calendar title and returns an empty sequence.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.Interfaces;
using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
    public class GetBreedingBullsHandler : IGetBreedingBullsHandler
    {
        private readonly IDialog _dialog;
        private readonly IAccessValidityAwareHandler _accessValidityAwareHandler;
        private readonly IEstrusInfoCalendarForeignAnimalManager _manager;

        public GetBreedingBullsHandler(IDialog dialog, IAccessValidityAwareHandler accessValidityAwareHandler, IEstrusInfoCalendarForeignAnimalManager manager)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _accessValidityAwareHandler = accessValidityAwareHandler ?? throw new ArgumentNullException(nameof(accessValidityAwareHandler));
        }

        public virtual async Task<System.Collections.Generic.IEnumerable<IxnoVan.Domain.DataObjects.IBreedingBull>> GetBreedingBullsAsync()
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblWait);

                // The manager call runs only after the access check passes; a failed check sends
                // the user to login.
                var rs = await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _manager.GetBreedingBullsAsync(), onFailNavigateToLogin: true);
                // A null result is treated as empty; ToList materializes the sequence so the Any
                // check and the caller do not enumerate the source again.
                var bulls = rs?.ToList() ?? new System.Collections.Generic.List<IxnoVan.Domain.DataObjects.IBreedingBull>();

                _dialog.HideWaitDialog();
                // A non-empty list returns here with the dialog already hidden; an empty one falls
                // through to the no-bulls alert.
                if (bulls.Any()) return bulls;

                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(IxnoVan.Localizations.Localized.msgNoBreedingBulls, IxnoVan.Localizations.Localized.titleEstrusCalendarHead);
                return Enumerable.Empty<IxnoVan.Domain.DataObjects.IBreedingBull>();
            }
            catch (DomainException dex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(dex.Message, IxnoVan.Localizations.Localized.titleEstrusCalendarHead);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, IxnoVan.Localizations.Localized.titleEstrusCalendarHead);
            }

            // Reached only from the two catch blocks.
            return Enumerable.Empty<IxnoVan.Domain.DataObjects.IBreedingBull>();
        }
    }
}
