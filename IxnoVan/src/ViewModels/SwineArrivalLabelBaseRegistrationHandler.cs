/*
 * Shows the submitted notice, then runs the label base registration through the task handler's
 * RunSafeAsync. The internal method checks the VALMELIN number and the label base profile key from
 * the app context before any dialog opens. It then maps the view model with
 * MapToSubmitSwineArrivalNotificationModel and awaits the submit manager behind a wait dialog. A
 * success alert follows.
 */
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using System;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Registers an arrival with the label programme using the selected VALMELIN number and label base
    /// profile key from the app context.
    /// </summary>
    public class SwineArrivalLabelBaseRegistrationHandler : ISwineArrivalLabelBaseRegistrationHandler
    {
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IAppContext _appContext;
        private readonly ISwineArrivalNotificationSubmitManager _submitManager;

        public SwineArrivalLabelBaseRegistrationHandler(IDialog dialog, IDomainTaskHandler taskHandler, IAppContext appContext, ISwineArrivalNotificationSubmitManager submitManager)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
            _submitManager = submitManager ?? throw new ArgumentNullException(nameof(submitManager));
        }

        public virtual async Task RegisterLabelBaseSwineArrivalAsync(ISwineArrivalNotificationViewModel viewModel)
        {
                // Awaited before the internal task is created, so the registration does not start
                // until this alert task completes.
                await _dialog.ShowAlertDialogAsync(Localized.msgSubmiitedArrivalNotification, Localized.titleSwineArrivalNotification);
                // The internal method is invoked here and runs up to its first await before
                // RunSafeAsync receives the task, so the checks below throw into that task.
                await _taskHandler.RunSafeAsync(RegisterLabelBaseSwineArrivalInternalAsync(viewModel), Localized.titleSwineArrivalNotification);
        }

        /// <summary>
        /// Internal, so code in the same assembly can call it directly without the RunSafeAsync
        /// wrapper; failures then surface as exceptions to that caller.
        /// </summary>
        internal async Task RegisterLabelBaseSwineArrivalInternalAsync(ISwineArrivalNotificationViewModel viewModel)
        {
            // Both checks run before the wait dialog is shown, so a missing value throws a
            // DomainException with no wait dialog opened by this method.
            if (!_appContext.SelectedValmelinNumber.HasValue)
            {
                throw new DomainException(string.Empty, "Valmelin number is not set");
            }

            if (!_appContext.LabelBaseProfileKey.HasValue)
            {
                throw new DomainException(string.Empty, "Label base profile key is not set");
            }

            // Closing first means at most one wait dialog is open for this request.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(string.Empty);

            // The .Value reads cannot throw here because both nullables were checked above.
            await _submitManager.RegisterLabelBaseSwineArrivalAsync(viewModel.MapToSubmitSwineArrivalNotificationModel(_appContext.SelectedValmelinNumber.Value),
                _appContext.LabelBaseProfileKey.Value);
            _dialog.HideWaitDialog();

            // Reached only if registration completed, so the success message never follows a
            // failed call.
            await _dialog.ShowAlertDialogAsync(Localized.msgSwineArrivalLabelBaseRegistrySucceeded, Localized.titleSwineArrivalNotification);
        }


    }
}
