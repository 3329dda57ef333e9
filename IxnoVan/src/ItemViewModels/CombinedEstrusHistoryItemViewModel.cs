using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.ViewModels;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Implementation of <see cref="ICombinedEstrusHistoryItemViewModel"/>.</summary>
    public class CombinedEstrusHistoryItemViewModel : ViewModelAbs, ICombinedEstrusHistoryItemViewModel
    {
        /// <summary>Field for Family Navigation handler.</summary>
        private readonly IFamilyNavigationHandler _familyNavigationHandler;

        /// <summary>Field for Insemination modification handler.</summary>
        private readonly IInseminationModificationHandler _inseminationModificationHandler;

        /// <summary>Estrus history deletion Handler Field.</summary>
        private readonly IEstrusHistoryDeletionHandler _estrusHistoryDeletionHandler;

        /// <summary>Field for Model.</summary>
        private Models.ICombinedEstrusHistoryItemModel _model;

        /// <summary>Command Field for AsyncCommand which point to NavigateBullEartagNumberAsync.</summary>
        private AsyncCommand<string> _bullEartagNumberCommand;

        /// <summary>Command Field for AsyncCommand which point to ItemMenuTappedAsync.</summary>
        private AsyncCommand<ICombinedEstrusHistoryItemViewModel> _editDeleteCommand;

        /// <summary>Initializes a new instance of the <see cref="CombinedEstrusHistoryItemViewModel" /> class.</summary>
        /// <param name="familyNavigationHandler">The family navigation handler instance.</param>
        /// <param name="inseminationModificationHandler">The insemination modification handler instance.</param>
        /// <param name="estrusHistoryDeletionHandler">The  estrus history deletion handler instance</param>
        /// <exception cref="ArgumentNullException">Argument Null Exception.</exception>
        public CombinedEstrusHistoryItemViewModel(
            IFamilyNavigationHandler familyNavigationHandler,
            IInseminationModificationHandler inseminationModificationHandler,
            IEstrusHistoryDeletionHandler estrusHistoryDeletionHandler)
        {
            _familyNavigationHandler =
                familyNavigationHandler ?? throw new ArgumentNullException(nameof(familyNavigationHandler));
            _inseminationModificationHandler = inseminationModificationHandler ?? throw new ArgumentNullException(nameof(inseminationModificationHandler));
            _estrusHistoryDeletionHandler = estrusHistoryDeletionHandler ?? throw new ArgumentNullException(nameof(estrusHistoryDeletionHandler));
        }

        /// <inheritdoc />
        public virtual Models.ICombinedEstrusHistoryItemModel Model
        {
            get => _model;
            // Set raises the change notification so bound views refresh when the row's model is
            // replaced.
            set => Set(ref _model, value);
        }

        /// <inheritdoc />
        public virtual System.Windows.Input.ICommand BullEartagNumberCommand =>
            _bullEartagNumberCommand =
                _bullEartagNumberCommand ?? new AsyncCommand<string>(OnNavigateBullEartagNumberAsync, CanNavigateBullEartagNumber);

        /// <summary>Determines whether this instance can execute navigate bull ear tag number the specified state.</summary>
        /// <param name="arg">The search bull eartag number argument.</param>
        /// <returns>True or not.</returns>
        protected virtual bool CanNavigateBullEartagNumber(object arg) =>
            true;

        /// <summary>Asynchronously navigates to Bull Ear tag number.</summary>
        /// <param name="arg">The search bull eartag number argument.</param>
        protected virtual async Task OnNavigateBullEartagNumberAsync(string arg)
        {
            // IsBusy is reset only when navigation completes; an exception from the handler leaves
            // it set to true.
            IsBusy = true;
            await _familyNavigationHandler.TryNavigateToAnimalOverviewModalAsync(arg);
            IsBusy = false;
        }

        /// <inheritdoc />
        public virtual System.Windows.Input.ICommand EditDeleteCommand =>
            _editDeleteCommand =
                _editDeleteCommand ?? new AsyncCommand<ICombinedEstrusHistoryItemViewModel>(OnEditOrDeleteAsync, CanEditOrDelete);

        /// <summary>Determine if the command can execute.</summary>
        /// <param name="arg">The combined estrus history item.</param>
        /// <returns>A boolean value indicate if the command can execute.</returns>
        protected virtual bool CanEditOrDelete(ICombinedEstrusHistoryItemViewModel arg) =>
            true;

        /// <summary>Handles edit or delete honour.</summary>
        /// <param name="arg">The ICombinedEstrusHistoryItemViewModel argument.</param>
        protected virtual async Task OnEditOrDeleteAsync(ICombinedEstrusHistoryItemViewModel arg)
        {
            // The data source decides the action: "SCC" entries go through the deletion flow with
            // a confirmation step, "ZO" entries open insemination modification, and any other
            // value does nothing.
            switch (_model.DataSource)
            {
                case "SCC":
                    IsBusy = true;
                    // The row's own model is passed as the selected entry and the argument's model
                    // as the latest entry; the handler deletes only when these two match.
                    await _estrusHistoryDeletionHandler.DeleteEstrusHistoryAsync(_model, arg.Model);
                    IsBusy = false;
                    break;

                case "ZO":
                    // This branch does not toggle IsBusy, unlike the deletion branch.
                    await _inseminationModificationHandler.ModifyInseminationAsync(_model.NotificationId);
                    break;
            }
        }
    }
}
