/*
 * View model for ordering label ear tags. The user picks a type from a single-choice picker and
 * enters an amount. Saving is enabled only when the amount is above 0 and the type is not Default.
 * Picking a type resets the amount to 0. Saving runs through the domain task handler behind a wait
 * dialog. The success alert and the navigation back come from the message hub subscription made in
 * the constructor, which Dispose removes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Portable;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Utilities;

namespace IxnoVan.ViewModels
{
    public class SeldaDexNewLabelEarTagOrderViewModel : ViewModelAbs, ISeldaDexNewLabelEarTagOrderViewModel, IInitializableAsync, IDisposable
    {
        private readonly INavigationExt _navigator;
        private readonly Taldara.Components.XamarinForms.IDialog _dialog;
        private readonly IMessageHub _messageHub;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private readonly ISeldaDexNewLabelEarTagOrderManager _manager;

        private AsyncCommand _selectLabelEarTagTypeCommand;
        private LabelEartagType _selectedLabelEarTagType;
        private int _labelEarTagTypeAmount;
        private AsyncCommand _saveNewLabelEarTagOrderCommand;
        /// <summary>
        /// Starts true, so the first Dispose unsubscribes. It is then set to false, so later calls
        /// do nothing.
        /// </summary>
        private bool _isDisposing = true;

        public SeldaDexNewLabelEarTagOrderViewModel(INavigationExt navigator, IDialog dialog, IMessageHub messageHub, IDomainTaskHandler taskHandler, ISinglePickerNavigationHandler singlePickerNavigationHandler, ISeldaDexNewLabelEarTagOrderManager manager)
        {
            _navigator = navigator;
            _dialog = dialog;
            _messageHub = messageHub;
            _taskHandler = taskHandler;
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _manager = manager;

            // Success is reported through the message hub, not by the save call, so the
            // confirmation and navigation back happen in
            // OnSaveISeldaDexNewLabelEarTagOrderSuccessfulAsync.
            _messageHub.Subscribe<SaveISeldaDexNewLabelEarTagOrderSuccessfulMessage>(OnSaveISeldaDexNewLabelEarTagOrderSuccessfulAsync);
        }

        /// <summary>
        /// Created lazily once, so bindings always receive the same command instance.
        /// </summary>
        public virtual ICommand SelectLabelEarTagTypeCommand => _selectLabelEarTagTypeCommand ??= new AsyncCommand(OnSelectLabelEarTagTypeAsync, CanSelectLabelEarTagType);

        public virtual LabelEartagType SelectedLabelEarTagType
        {
            get => _selectedLabelEarTagType;
            set => Set(ref _selectedLabelEarTagType, value);
        }

        public virtual int LabelEarTagTypeAmount
        {
            get => _labelEarTagTypeAmount;
            set
            {
                Set(ref _labelEarTagTypeAmount, value);
                // The amount drives CanSaveNewLabelEarTagOrder, so every change re-evaluates the
                // save button. The null check covers the case where the command has not been
                // created yet.
                _saveNewLabelEarTagOrderCommand?.RaiseCanExecuteChanged();
            }
        }
        
        public virtual ICommand SaveNewLabelEarTagOrderCommand => _saveNewLabelEarTagOrderCommand ??= new AsyncCommand(OnSaveNewLabelEarTagOrderAsync, CanSaveNewLabelEarTagOrder);

        public virtual async Task InitializeAsync()
        {
            // Default with amount 0 leaves saving disabled until the user picks a type and an
            // amount.
            SelectedLabelEarTagType = LabelEartagType.Default;
            LabelEarTagTypeAmount = 0;
            // The type setter does not notify the command, so the type change needs this explicit
            // refresh.
            _saveNewLabelEarTagOrderCommand?.RaiseCanExecuteChanged();
            await Task.CompletedTask;
        }

        public void Dispose()
        {
            Dispose(_isDisposing);
            GC.SuppressFinalize(this);
            _isDisposing = false;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribes by subscriber instance, which matches the handler registered in the
                // constructor.
                _messageHub.Unsubscribe<SaveISeldaDexNewLabelEarTagOrderSuccessfulMessage>(this);
            }
        }

        public virtual bool CanSelectLabelEarTagType(object arg) => true;

        public virtual async Task OnSelectLabelEarTagTypeAsync(object arg)
        {
            // Default is left out of the choices, and the current type is marked as selected in
            // the list.
            var list = Enum.GetValues(typeof(LabelEartagType))
                .Cast<LabelEartagType>()
                .Where(labelEarTagType => labelEarTagType != LabelEartagType.Default)
                .Select(CreateListItem)
                .ToList();
            var selectedOption = await _singlePickerNavigationHandler.LetUserPickSingleAsync(list, Localized.titleSeldaDexNewLabelEarTagOrder);

            // Cancelling the picker, or returning an item that is not selected, gives Default,
            // which disables saving. Otherwise the item's IndexValue is cast back to the enum.
            SelectedLabelEarTagType = selectedOption?.IsSelected == true ? (LabelEartagType) selectedOption.IndexValue : LabelEartagType.Default;
            // A new type needs a new amount, so saving stays disabled until the amount is entered
            // again.
            LabelEarTagTypeAmount = 0;

            _saveNewLabelEarTagOrderCommand?.RaiseCanExecuteChanged();
        }

        private SimpleSelectableItemViewModel CreateListItem(LabelEartagType labelEarTagType)
        {
            return new SimpleSelectableItemViewModel
            {
                IndexValue = (int) labelEarTagType,
                MainText = LocalizationUtil.GetTranslatedLabelEarTagType(labelEarTagType),
                IsSelected = SelectedLabelEarTagType == labelEarTagType
            };
        }

        public virtual bool CanSaveNewLabelEarTagOrder(object arg)
        {
            // For example, amount 3 with Default gives false, amount 0 with any type gives false,
            // and amount 3 with a real type gives true.
            return _labelEarTagTypeAmount > 0 && SelectedLabelEarTagType != LabelEartagType.Default;
        }

        public virtual Task OnSaveNewLabelEarTagOrderAsync(object arg)
        {
            // SaveNewLabelEarTagOrderAsync is called here, so the save has already started when
            // its task and title are handed to the task handler.
            return _taskHandler.RunSafeAsync(SaveNewLabelEarTagOrderAsync(), Localized.titleSeldaDexNewLabelEarTagOrder);
        }

        private async Task SaveNewLabelEarTagOrderAsync()
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(string.Empty);

            // Success is not handled here. It arrives through the
            // SaveISeldaDexNewLabelEarTagOrderSuccessfulMessage subscription.
            await _manager.SaveNewLabelEarTagOrderAsync(SelectedLabelEarTagType, LabelEarTagTypeAmount);

            // Reached only when the save returns without throwing.
            _dialog.HideWaitDialog();
        }

        /// <summary>
        /// Called by the message hub. The page navigates back only after the alert task completes.
        /// </summary>
        public virtual async Task OnSaveISeldaDexNewLabelEarTagOrderSuccessfulAsync(SaveISeldaDexNewLabelEarTagOrderSuccessfulMessage arg)
        {
            await _dialog.ShowAlertDialogAsync(Localized.msgNewLabelEartagOrdersSuccess, Localized.titleSeldaDexNewLabelEarTagOrder);
            await _navigator.GoBackAsync();
        }
    }
}
