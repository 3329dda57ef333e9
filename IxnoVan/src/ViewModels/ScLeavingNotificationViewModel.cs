/*
 * Backs a form for reporting that animals are leaving. It holds the leave date, the selected
 * animals with their exit reasons, the accompanying-document method and the send button caption.
 * Each user action goes to an injected handler that receives this view model and reads or writes
 * its state. Two hub messages feed back in: edited departure reasons update the matching selected
 * items, and a failed notification trims the selection to the failed ear tags and returns the form
 * to its confirmation step. Any property change raised by the view model re-checks whether sending
 * is allowed, and the hub subscriptions made in the constructor last until Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN.Domain.Enums;
using System.Collections.ObjectModel;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Common;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using IxnoVan.Utilities;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// The handlers do the selection, navigation and sending work, while this class keeps the state
    /// they share and refreshes the send command when that state changes.
    /// </summary>
    public class ScLeavingNotificationViewModel : ViewModelAbs, IScLeavingNotificationViewModel, IDisposable
    {
        private readonly ISelectLeavingReasonHandler _selectLeavingReasonHandler;
        private readonly ISelectLeavingAnimalsHandler _selectLeavingAnimalsHandler;
        private readonly INotifyLeavingAnimalsHandlers _notifyLeavingAnimalsHandlers;
        private readonly ISelectAccompanyingDocumentMethodHandler _selectAccompanyingDocumentMethodHandler;
        private readonly INavigationExt _navigator;
        private readonly IMessageHub _messageHub;
        private readonly IDialog _dialog;
        
        public ScLeavingNotificationViewModel(ISelectLeavingReasonHandler selectLeavingReasonHandler, 
            ISelectLeavingAnimalsHandler selectLeavingAnimalsHandler,
            INotifyLeavingAnimalsHandlers notifyLeavingAnimalsHandlers, 
            ISelectAccompanyingDocumentMethodHandler selectAccompanyingDocumentMethodHandler,
            INavigationExt navigator,
            IMessageHub messageHub,
            IDialog dialog)
        {
            _selectLeavingReasonHandler = selectLeavingReasonHandler;
            _selectLeavingAnimalsHandler = selectLeavingAnimalsHandler;
            _notifyLeavingAnimalsHandlers = notifyLeavingAnimalsHandlers;
            _selectAccompanyingDocumentMethodHandler = selectAccompanyingDocumentMethodHandler;
            _navigator = navigator;
            _messageHub = messageHub;
            _dialog = dialog;
            
            // This is the starting caption, which the failure path later swaps for the
            // confirmation caption.
            _sendCommandCaption = VALMELIN.Localizations.Localized.btnSendNotification;
            
            // The hub keeps references to these handlers until Dispose unsubscribes them, so an
            // undisposed instance keeps receiving messages.
            _messageHub.Subscribe<DepartureReasonsEditedMessage>(OnDepartureReasonsEditedAsync);
            _messageHub.Subscribe<FailedLeavingNotification>(OnFailedLeavingNotificationAsync);
            // Listening to its own event means every property raised through Set re-checks the
            // send command's can-execute.
            PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Runs when sending fails for some ear tags, and restores the form so that only those
        /// animals can be resent.
        /// </summary>
        protected virtual async Task OnFailedLeavingNotificationAsync(FailedLeavingNotification arg)
        {
            // when NLIS only, no action to be done
            if (SelectedAccompanyingDocumentMethod == LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument ||
                SelectedAccompanyingDocumentMethod == LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument)
                return;
            
            // reloads animals list, only keeping the previous selection for the failed ones
            var failedEarTagNumbers = arg.EarTagNumbers;
            // This keeps only the selected items whose MainText is among the failed ear tags. For
            // example, with A, B and C selected and only B failed, just B remains. The lazy query
            // is fully enumerated by the collection constructor on the next statement, before the
            // old collection is replaced.
            IEnumerable<LeavingNotificationSelectionItemViewModel> list = MultiItemsSelected
                .Where(item => failedEarTagNumbers.Contains(item.MainText));

            // Assigning a new collection rather than removing items raises a single property
            // change for the whole list.
            MultiItemsSelected = new ObservableCollection<LeavingNotificationSelectionItemViewModel>(list);
            
            // optically reverts to NLIS only notification (not changing notification's data in code)
            SelectedAccompanyingDocumentMethod = LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument;
            SelectedAccompanyingDocumentMethodText = LocalizationUtil.GetAccompanyingDocumentTypeText(LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument);
            
            // send button back to confirmation step
            SendCommandCaption = Localized.btnLeavingConfirm;
            // The null-conditional is needed because the command is created lazily on first read,
            // so it may not exist yet.
            _sendLeavingNotificationCommand?.RaiseCanExecuteChanged();
            
            // hides wait dialog and shows the error as a toast
            _dialog.HideWaitDialog();
            _dialog.ShowToast(Localized.msgDepartureListFailedNotification, ToastDuration.Long);

            // Awaiting an already completed task only keeps the async signature, since no real
            // asynchronous work is done here.
            await Task.CompletedTask;
        }
        
        protected virtual async Task OnDepartureReasonsEditedAsync(DepartureReasonsEditedMessage arg)
        {
            // Each edited entry is matched to a selected item by ear tag, ignoring case. Entries
            // with no match are skipped, and if two items share a tag only the first is updated.
            foreach (var message in arg.EditedItems)
            {
                LeavingNotificationSelectionItemViewModel itemVM = MultiItemsSelected
                    .FirstOrDefault(i => string.Equals(i.MainText, message.EarTagNumber, StringComparison.InvariantCultureIgnoreCase));

                if (itemVM != null)
                    itemVM.ExitReason = message.ExitReason;
            }
            
            // The exit reasons were changed on the items rather than through this view model's own
            // setters, so the send check is refreshed explicitly.
            _sendLeavingNotificationCommand?.RaiseCanExecuteChanged();
            
            await Task.CompletedTask;
        }

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            _sendLeavingNotificationCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Both date bounds are computed once when the instance is created, and MaxDate allows up
        /// to tomorrow.
        /// </summary>
        public virtual DateTime MaxDate { get; } = DateTime.Today.AddDays(1);
        
        public virtual DateTime MinDate { get; } = DateTime.Today.AddYears(-43);

        private DateTime _leaveDate = DateTime.Today;
        
        public virtual DateTime LeaveDate 
        {
            get => _leaveDate;
            set 
            {
                Set(ref _leaveDate, value);
                // Every assignment of LeaveDate re-derives the document method from the new date.
                TryChangeSelectedAccompanyingDocument();
            }
        }
        
        /// <summary>
        /// A leave date before today forces the without-document method and its text. Today or a
        /// later date sets both to null and an empty string, which discards any method picked
        /// earlier. For example, yesterday yields WithoutAccompanyingDocument and tomorrow yields
        /// null.
        /// </summary>
        protected virtual void TryChangeSelectedAccompanyingDocument()
        {
            // forces Option A when leave date is before today
            SelectedAccompanyingDocumentMethod = _leaveDate.Date < DateTime.Today
                ? LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument
                : (LeavingAnimalsAccompanyingDocumentType?)null;
            
            SelectedAccompanyingDocumentMethodText = _leaveDate.Date < DateTime.Today
                ? LocalizationUtil.GetAccompanyingDocumentTypeText(LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument)
                : string.Empty;
        }

        private string _leavingReasonText = string.Empty;
        
        public virtual string LeavingReasonText
        {
            get => _leavingReasonText;
            set => Set(ref _leavingReasonText, value);
        }
        
        private bool _isListVisible;
        
        public virtual bool ListIsVisible
        {
            get => _isListVisible;
            set => Set(ref _isListVisible, value);
        }

        public virtual IEnumerable<SimpleSelectableItemViewModel> LeavingReasonList { get; set; } = new List<SimpleSelectableItemViewModel>();

        public virtual IEnumerable<SimpleSelectableItemViewModel> SelectableAnimals { get; set; } = new List<SimpleSelectableItemViewModel>();

        public virtual IEnumerable<SimpleSelectableItemViewModel> SelectableExitReasons { get; set; } = new List<SimpleSelectableItemViewModel>();

        private ObservableCollection<LeavingNotificationSelectionItemViewModel> _multiItemsSelected = new ObservableCollection<LeavingNotificationSelectionItemViewModel>();

        public virtual ObservableCollection<LeavingNotificationSelectionItemViewModel> MultiItemsSelected
        {
            get => _multiItemsSelected;
            set => Set(ref _multiItemsSelected, value);
        }
        
        /// <summary>
        /// Commands are built on first read and cached with ??=, so bindings always receive the
        /// same instance, and this one can always execute.
        /// </summary>
        public virtual ICommand SelectLeavingReasonCommand => _selectLeavingReasonCommand ??= 
            new AsyncCommand(() => _selectLeavingReasonHandler.SelectLeavingReasonAsync(this), () => true);

        private AsyncCommand _selectLeavingReasonCommand;
        
        public virtual ICommand SelectAnimalCommand => _selectAnimalCommand ??= 
            new AsyncCommand(() => _selectLeavingAnimalsHandler.SelectAnimalsAsync(this), () => true);
        private AsyncCommand _selectAnimalCommand;
        
        /// <summary>
        /// The handler decides from this view model's state whether sending is allowed, which is
        /// why property changes and both message handlers refresh this command.
        /// </summary>
        public virtual ICommand SendLeavingNotificationCommand => _sendLeavingNotificationCommand ??= 
            new AsyncCommand(
                () => _notifyLeavingAnimalsHandlers.SendNotificationAsync(this),
                () => _notifyLeavingAnimalsHandlers.CanSendNotification(this));

        private AsyncCommand _sendLeavingNotificationCommand;

        private string _sendCommandCaption;

        public virtual string SendCommandCaption
        {
            get => _sendCommandCaption;
            set => Set(ref _sendCommandCaption, value);
        }

        /// <summary>
        /// This command is only enabled while at least one animal is selected.
        /// </summary>
        public virtual ICommand SelectDepartureReasonCommand => 
            _selectDepartureReasonCommand ??= new AsyncCommand(OnSelectDepartureReasonAsync, CanSelectDepartureReason);

        private ICommand _selectDepartureReasonCommand;
        private bool _isDepartureReasonSelectable;

        protected virtual bool CanSelectDepartureReason()
        {
            // An empty selection returns false, so the reasons editor cannot be opened with
            // nothing to edit.
            return MultiItemsSelected.Any();
        }

        public virtual bool IsDepartureReasonSelectable
        {
            get => _isDepartureReasonSelectable;
            set => Set(ref _isDepartureReasonSelectable, value);
        }

        public virtual LeavingReasonType? SelectedLeavingReason { get; set; }

        public virtual ExitReason? SelectedExitReason { get; set; }

        public virtual ICommand SelectAccompanyingDocumentMethodCommand =>
            _selectAccompanyingDocumentMethodCommand ??= new AsyncCommand(() => 
                    _selectAccompanyingDocumentMethodHandler.SelectAccompanyingDocumentMethodAsync(this), () => true);
        private AsyncCommand _selectAccompanyingDocumentMethodCommand;

        private string _selectedAccompanyingDocumentMethodText;
        
        public virtual string SelectedAccompanyingDocumentMethodText
        {
            get => _selectedAccompanyingDocumentMethodText;
            set => Set(ref _selectedAccompanyingDocumentMethodText, value);
        }
        
        /// <summary>
        /// Plain auto-properties raise no change notification, so setting them alone does not
        /// re-run the send check.
        /// </summary>
        public virtual LeavingAnimalsAccompanyingDocumentType? SelectedAccompanyingDocumentMethod { get; set; }

        /// <summary>
        /// This flag stops the subscriptions from being removed twice when Dispose is called more
        /// than once.
        /// </summary>
        private bool _disposeMessages = true;

        protected virtual void Dispose(bool disposing)
        {
            // Only managed hub subscriptions are held, so a call with disposing false has nothing
            // to release.
            if (!_disposeMessages || !disposing) return;

            _disposeMessages = false;
            // Unsubscribing by subscriber instance removes the handlers registered in the
            // constructor.
            _messageHub.Unsubscribe<DepartureReasonsEditedMessage>(this);
            _messageHub.Unsubscribe<FailedLeavingNotification>(this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        protected virtual async Task OnSelectDepartureReasonAsync()
        {
            // The current selected collection is handed to the editor page, and edits reach this
            // view model through DepartureReasonsEditedMessage rather than as a return value.
            await _navigator.GoToAsync<DepartureReasonsEditorNavParam>("Page-DepartureReasons", 
                new DepartureReasonsEditorNavParam(MultiItemsSelected));
        }
    }
}
