/*
 * Runs the birth notification submission flow for a page. It shows a wait dialog and sends the
 * notification through the birth notification manager, with the call wrapped by the
 * access-validity handler. On success it shows a dialog with the returned identification number
 * and then navigates back. On any exception it hides the wait dialog and shows an alert, and it
 * does not navigate.
 */
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Submits a birth notification
    /// </summary>
    public class BirthNotificationSubmission : IBirthNotificationSubmission
    {
        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;
        private readonly IAccessValidityAwareHandler _accessValidityAwareHandler;
        private readonly IBirthNotificationManager _birthNotificationManager;

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        /// <param name="navigator">Navigation to use.</param>
        /// <param name="dialog">Dialog to use.</param>
        public BirthNotificationSubmission(INamedNavigation navigator, IDialog dialog, IAccessValidityAwareHandler accessValidityAwareHandler, IBirthNotificationManager birthNotificationManager)
        {
            _navigator = navigator;
            _dialog = dialog;
            _accessValidityAwareHandler = accessValidityAwareHandler;
            _birthNotificationManager = birthNotificationManager;
        }

        /// <summary>
        /// Submits birth notification.
        /// </summary>
        /// <param name="birthNotificationData">Birth notification details.</param>
        /// <param name="cattleBreedingAttributesWriteRequest">Cattle breeding attributes.</param>
        /// <param name="deformationTypeKey">Deformation type.</param>
        /// <returns>Task for async.</returns>
        public virtual async Task SubmitBirthNotificationAsync(BirthNotificationData birthNotificationData, CattleBreedingAttributesWriteRequest cattleBreedingAttributesWriteRequest, int? deformationTypeKey)
        {
            try
            {
                // A wait dialog that is still shown is closed before a fresh one opens, so only
                // one is active during submission.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblWait);
                // The submission is passed as a lambda rather than started here, so the
                // access-validity handler controls when it runs. Its string result is the
                // identification number shown to the user.
                string identificationNumber = await _accessValidityAwareHandler.AccessValidityAwareAsync(() => _birthNotificationManager.SubmitBirthNotificationAsync(birthNotificationData, cattleBreedingAttributesWriteRequest, deformationTypeKey), true);
                _dialog.HideWaitDialog();
                // Navigation back runs only after the success dialog task completes.
                await _dialog.ShowBirthDeathNotificationSuccessDialogAsync(identificationNumber);
                await _navigator.GoBackAsync();
            }
            catch (DomainException e)
            {
                // Domain and response failures supply their own ShortDescription as the alert
                // title. Any other exception uses the generic notification result title instead.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(e.Message, e.ShortDescription);
            }
            catch (ResponseException e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(e.Message, e.ShortDescription);
            }
            catch (System.Exception e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(e.Message, Localized.msgNotificationResultTitle);
            }
        }
    }
}
