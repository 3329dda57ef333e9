/*
 * Registers a dry-off date for an animal identified by ear tag and returns to the previous page on
 * success. The manager call runs through the access-validity wrapper. Domain errors show their
 * message and any other exception shows a generic text, both under the dry-off title, and the page
 * then stays open.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.Interfaces;
using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
    public class RegisterDryOffHandler : IRegisterDryOffHandler
    {
        private readonly INamedNavigation _navigation;
        private readonly IDialog _dialog;
        private readonly IAccessValidityAwareHandler _accessValidityAwareHandler;
        private readonly IDryOffRegistrationManager _manager;

        public RegisterDryOffHandler(INamedNavigation navigation, IDialog dialog, IAccessValidityAwareHandler accessValidityAwareHandler, IDryOffRegistrationManager manager)
        {
            _navigation = navigation ?? throw new ArgumentNullException(nameof(navigation));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _accessValidityAwareHandler = accessValidityAwareHandler ?? throw new ArgumentNullException(nameof(accessValidityAwareHandler));
        }

        public virtual async Task RegisterDryOffAsync(DateTime? dryOffDate, string earTagNumber)
        {
            try
            {
                // Without a date nothing is sent and no navigation happens.
                if (dryOffDate == null)
                {
                    return;
                }

                await _accessValidityAwareHandler
                .AccessValidityAwareAsync(() => _manager.RegisterDryOffAsync(dryOffDate.Value, earTagNumber), true);

                // Navigation back happens only after the registration call completes without an
                // exception.
                await _navigation.GoBackAsync();
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();

                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.titleRegisterDryOffHead);
            }
            catch (Exception ex)
            {
                _ = ex;
                _dialog.HideWaitDialog();

                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleRegisterDryOffHead);
            }
        }
    }
}
