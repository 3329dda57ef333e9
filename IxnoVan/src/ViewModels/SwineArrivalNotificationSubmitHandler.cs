/*
 * Submits an arrival notification and, when the app context and the selected sector allow,
 * registers the same entity with the label base before navigating back. The public method runs the
 * internal flow inside the task handler's RunSafeAsync. The internal flow maps and submits the
 * form and shows the submitted alert, then asks MustRegisterLabelBaseSwineArrival whether to go
 * on. If so, it registers the already mapped entity, shows the success alert and navigates back;
 * otherwise it navigates back at once.
 */
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public class SwineArrivalNotificationSubmitHandler : ISwineArrivalNotificationSubmitHandler
    {
        private readonly INavigationExt _navigator;
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IAppContext _appContext;
        private readonly ISwineArrivalNotificationSubmitManager _submitManager;

        public SwineArrivalNotificationSubmitHandler(INavigationExt navigator, IDialog dialog, IDomainTaskHandler taskHandler, IAppContext appContext, ISwineArrivalNotificationSubmitManager submitManager)
        {
            _navigator = navigator;
            _dialog = dialog;
            _taskHandler = taskHandler;
            _appContext = appContext;
            _submitManager = submitManager;
        }

        /// <summary>
        /// The internal method starts here, before RunSafeAsync receives its task.
        /// </summary>
        public virtual Task SubmitSwineArrivalNotificationAsync(ISwineArrivalNotificationViewModel viewModel)
        {
            return _taskHandler.RunSafeAsync(SubmitSwineArrivalNotificationInternalAsync(viewModel), Localized.titleSwineArrivalNotification);
        }

        protected virtual async Task SubmitSwineArrivalNotificationInternalAsync(ISwineArrivalNotificationViewModel viewModel)
        {
            ISwineArrivalNotificationEntity arrivalNotification = await SubmitSwineArrivalNotificationRequestAsync(viewModel);
            await _dialog.ShowAlertDialogAsync(Localized.msgSubmiitedArrivalNotification, Localized.titleSwineArrivalNotification);
            
            // Any exception from the submit step above skips both the check and navigation, so the
            // page stays open after a failed submit.
            if (!MustRegisterLabelBaseSwineArrival(viewModel))
            {
                await _navigator.GoBackAsync();
                return;
            }

            // Reuses the entity returned by the submit step, so both calls send the same mapped
            // data without mapping again.
            await RegisterLabelBaseSwineArrivalAsync(arrivalNotification);

            await _dialog.ShowAlertDialogAsync(Localized.msgSwineArrivalLabelBaseRegistrySucceeded, Localized.titleSwineArrivalNotification);
            await _navigator.GoBackAsync();
        }

        /// <summary>
        /// Returns true only when IsIpsSuisseFunctionActivated is true (null counts as false),
        /// membership is active, a profile key is set and the sector id is neither null nor 0.
        /// Example: all context conditions met with sector 0 returns false without a toast. If any
        /// context condition fails, the toast is shown.
        /// </summary>
        protected virtual bool MustRegisterLabelBaseSwineArrival(ISwineArrivalNotificationViewModel viewModel)
        {
            if (_appContext.IsIpsSuisseFunctionActivated == true && _appContext.IsMembershipActivated)
            {
                if (_appContext.LabelBaseProfileKey != null)
                {
                    return viewModel.SelectedLabelSectorId != null && viewModel.SelectedLabelSectorId != 0;
                }
            }

            // Closes the wait dialog so it does not cover the toast.
            _dialog.HideWaitDialog();
            _dialog.ShowToast(Localized.msgToastIpsSwissMembershipIsNotActivated, ToastDuration.Medium);

            return false;
        }

        protected virtual async Task RegisterLabelBaseSwineArrivalAsync(ISwineArrivalNotificationEntity arrivalNotification)
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(string.Empty);

            // On the path from the internal flow, the key was just checked non-null, so
            // GetValueOrDefault returns the set key.
            await _submitManager.RegisterLabelBaseSwineArrivalAsync(arrivalNotification, _appContext.LabelBaseProfileKey.GetValueOrDefault());
            _dialog.HideWaitDialog();
        }

        protected virtual async Task<ISwineArrivalNotificationEntity> SubmitSwineArrivalNotificationRequestAsync(ISwineArrivalNotificationViewModel viewModel)
        {
            // Checked before the wait dialog opens, so a missing VALMELIN number leaves no dialog
            // behind.
            if (!_appContext.SelectedValmelinNumber.HasValue)
            {
                throw new InvalidOperationException("Valmelin number is not selected");
            }

            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(string.Empty);

            // Mapping runs after the wait dialog opens, so a mapping exception leaves that dialog
            // shown as far as this method goes.
            ISwineArrivalNotificationEntity arrivalNotification = viewModel.MapToSubmitSwineArrivalNotificationModel(_appContext.SelectedValmelinNumber.Value);
            await _submitManager.SubmitSwineArrivalNotificationRequestAsync(arrivalNotification);

            _dialog.HideWaitDialog();

            // Returned so the caller can register the same entity with the label base.
            return arrivalNotification;
        }


    }
}
