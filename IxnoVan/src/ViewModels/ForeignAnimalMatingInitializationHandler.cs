/*
 * Runs the manager's initialization of a mating registry behind a wait dialog and inside the
 * access validity wrapper. Any failure becomes an alert and is not passed on to the caller. A
 * DomainException shows its own message and short description. Any other exception shows a generic
 * unknown-error message under the foreign-animal mating title.
 */
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using System;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public class ForeignAnimalMatingInitializationHandler : IForeignAnimalMatingInitializationHandler, IZoAnimalMatingInitializationHandler
    {
        private readonly IDialog _dialog;
        private readonly IAccessValidityAwareHandler _accessValidityAware;
        private readonly IForeignAnimalMatingRegistrationManager _manager;

        public ForeignAnimalMatingInitializationHandler(IDialog dialog, IAccessValidityAwareHandler accessValidityAware,
            IForeignAnimalMatingRegistrationManager manager)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _accessValidityAware = accessValidityAware ?? throw new ArgumentNullException(nameof(accessValidityAware));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }

        public async Task InitializeZoMatingRegistryAsync(IInitialZoMatingRegistry registry)
        {
            try
            {
                // Hides any wait dialog that may still be open before a new one with no text is
                // shown.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(string.Empty);

                // The manager call is passed as a lambda, so it runs inside the access validity
                // wrapper rather than before it. The manager fills the registry object it is
                // given.
                await _accessValidityAware.AccessValidityAwareAsync(() => _manager.InitializeAsync(registry), true);

                _dialog.HideWaitDialog();
            }
            catch (DomainException ex)
            {
                // Each catch hides the wait dialog before awaiting the alert, so the wait dialog
                // does not stay open behind it.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleForeignAnimalMatingRegistration);
            }
        }
    }
}
