using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Models;
using IxnoVan.ViewModels;
using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Implementation of <see cref="IEstrusHistoryDeletionHandler"/>.</summary>
    public class EstrusHistoryDeletionHandler : IEstrusHistoryDeletionHandler
    {
        /// <summary>Field for dialog.</summary>
        private readonly IDialog _dialog;

        /// <summary>Field for delete estrus manager.</summary>
        private readonly Domain.Interfaces.IDeleteEstrusManager _deleteEstrusManager;

        /// <summary>Field for Domain Task Handler.</summary>
        private readonly IDomainTaskHandler _taskHandler;

        /// <summary>Initializes a new instance of the <see cref="EstrusHistoryDeletionHandler"/> class.</summary>
        /// <param name="dialog">The dialog instance.</param>
        /// <param name="deleteEstrusManager">The delete estrus manager instance.</param>
        /// <param name="taskHandler">The domain task handler.</param>
        /// <exception cref="ArgumentNullException">Argument is null</exception>
        public EstrusHistoryDeletionHandler(
            IDialog dialog,
            Domain.Interfaces.IDeleteEstrusManager deleteEstrusManager,
            IDomainTaskHandler taskHandler)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _deleteEstrusManager = deleteEstrusManager ?? throw new ArgumentNullException(nameof(deleteEstrusManager));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
        }

        /// <summary>Handles delete estrus history honour.</summary>
        /// <param name="selectedEstrus">The selected estrus history model.</param>
        /// <param name="lastEstrusEntry">The last estrus history entry.</param>
        public virtual async Task DeleteEstrusHistoryAsync(ICombinedEstrusHistoryItemModel selectedEstrus, ICombinedEstrusHistoryItemModel lastEstrusEntry)
        {
            // Deletion is allowed only for the latest entry; the two models are compared by hash
            // code, so the comparison depends on how the model implements GetHashCode.
            if (selectedEstrus.GetHashCode() != lastEstrusEntry.GetHashCode())
            {
                // The wait dialog is hidden before either the toast or the confirmation is shown,
                // so neither is covered by it.
                _dialog.HideWaitDialog();
                // The toast is shown and no deletion happens.
                _dialog.ShowToast(Localized.msgDialogCantDeleteEstrusHistoryItem, ToastDuration.Medium);
            }
            else
            {
                _dialog.HideWaitDialog();
                // The callback is built here but runs only when the user answers the dialog; this
                // method returns before that happens.
                _dialog.ShowConfirmDialog(Localized.msgConfirmToDeleteLatestNotif, Localized.titleEstrusHistory, Localized.btnCancelEstrusHistoryItem, Localized.btnOkDeleteEstrusHistoryItem, OnConfirmedDeleteEstrusAsync(selectedEstrus));
            }

            // Nothing is awaited before this line, so the method finishes synchronously once the
            // dialog is shown.
            await Task.CompletedTask;
        }

        /// <summary>Handles message dialog occurring tap honour on confirmation delete history</summary>
        /// <param name="selectedEstrus">The selected estrus.</param>
        /// <returns>The callback that deletes the estrus once confirmed.</returns>
        public virtual Action<bool> OnConfirmedDeleteEstrusAsync(ICombinedEstrusHistoryItemModel selectedEstrus)
        {
            // Returned as an async void lambda, so exceptions not handled by RunSafeAsync cannot
            // be observed by the dialog.
            return async (isOk) =>
            {
                if (!isOk)
                {
                    // Cancelling the dialog leaves the entry untouched.
                    return;
                }

                // The delete task starts as soon as this argument is evaluated; RunSafeAsync then
                // awaits it under the estrus history title.
                await _taskHandler.RunSafeAsync(_deleteEstrusManager.DeleteEstrusAsync(selectedEstrus.NotificationId), Localized.titleEstrusHistory);
            };
        }
    }
}
