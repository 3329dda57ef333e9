/*
 * Loads the detail record for one animal by ear tag through the access-validity wrapper and turns
 * failures into alert dialogs. A domain exception shows its own message, and any other exception
 * shows a generic unknown-error message. In both cases the wait dialog is hidden first. On any
 * failure the method returns null, so callers must check for null before using the result.
 */
using Taldara.Components.Exceptions;
using VALMELIN;
using VALMELIN.Domain.DataObjects;
using System;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Localizations;
using Xamarin.Forms;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.Interfaces;
using VALMELIN.Domain.Managers;

namespace IxnoVan.ViewModels
{
    public class GetAnimalDetailHandler : IGetAnimalDetailHandler
    {
        private readonly IDialog _dialog;
        private readonly IAccessValidityAwareHandler _accessValidityAwareHandler;
        private readonly ISCAnimalDetailManager _manager;

        public GetAnimalDetailHandler(IDialog dialog,
                                        IAccessValidityAwareHandler accessValidityAwareHandler,
                                       ISCAnimalDetailManager manager)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _accessValidityAwareHandler = accessValidityAwareHandler ?? throw new ArgumentNullException(nameof(accessValidityAwareHandler));
        }

        public virtual async Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber)
        {
            try
            {
                // The manager call is passed as a delegate, so the wrapper controls when it is
                // invoked.
                return await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _manager.GetAnimalDetailAsync(earTagNumber), true);
            }
            catch (DomainException ex)
            {
                // The wait dialog is hidden first, so the alert does not appear over a dialog that
                // is still showing.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.titleAnimalOverview);
            }
            catch (Exception e)
            {
                _ = e;
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleAnimalOverview);
            }
            return null;
        }
    }

}
