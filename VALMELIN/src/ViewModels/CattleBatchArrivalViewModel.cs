/*
 * Drives the batch arrival page. A valid origin husbandry enables picking: the query manager
 * returns the animals for that holding and arrival date, the multi-selection picker shows them
 * with earlier choices ticked, and the picked rows replace SelectedCattleList. Submitting sends
 * the chosen ear tag numbers, the date and the holding; the result comes back later as a hub
 * message, which is shown and, on success, clears the list and goes back. Each web service call
 * passes the base class's sign-in check, and the submit command is re-evaluated whenever the date,
 * the husbandry validity or the selection changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Services;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// Reports the arrival of cattle from one origin holding: the animals that left it on the
    /// arrival date are offered for selection, and the chosen ones are sent in one batch.
    /// </summary>
    public class CattleBatchArrivalViewModel : ViewModelBase, ICattleBatchArrivalViewModel
    {
        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;
        private readonly IMessageHub _messageHub;
        private readonly ICattleBatchArrivalQueryManager _queryManager;
        private readonly ICattleBatchArrivalSubmitRequestManager _submitRequestManager;
        private readonly IMultiSelectionPicker _multiSelectionPicker;
        private readonly VALMELINAsyncCommand _submitCommand;
        /// <summary>
        /// The date starts at today, the top of the range given by MinArrivalDate and
        /// MaxArrivalDate.
        /// </summary>
        private DateTime _arrivalDate = DateTime.Today;
        private string _originHusbandry = string.Empty;
        /// <summary>
        /// Changed only through the public setter; false at start, so both commands start disabled.
        /// </summary>
        private bool _isValidHusbandry;

        public CattleBatchArrivalViewModel(INamedNavigation navigator, IDialog dialog, IMessageHub messageHub, IOpenAuthValidationUiHelper openAuthValidationUiHelper,
            ITVDBarcode barcodeReader, ICattleBatchArrivalQueryManager queryManager, ICattleBatchArrivalSubmitRequestManager submitRequestManager,
            IMultiSelectionPicker multiSelectionPicker)
            : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            BarcodeReader = barcodeReader ?? throw new ArgumentNullException(nameof(barcodeReader));
            _queryManager = queryManager ?? throw new ArgumentNullException(nameof(queryManager));
            _submitRequestManager = submitRequestManager ?? throw new ArgumentNullException(nameof(submitRequestManager));
            _multiSelectionPicker = multiSelectionPicker ?? throw new ArgumentNullException(nameof(multiSelectionPicker));

            // Picking needs a valid husbandry; submitting below also needs at least one chosen
            // animal.
            SelectCattleCommand = new VALMELINAsyncCommand(OnSelectCattleAsync, () => IsValidHusbandry, _dialog);
            _submitCommand = new VALMELINAsyncCommand(OnSubmitAsync, () => IsValidHusbandry && SelectedCattleList.Any(), _dialog);
            // One view model a lifetime scope (its registration) serves every opening of the page, so it stays
            // subscribed: the shell disposes a popped page's IDisposable view model.
            _messageHub.Subscribe<SubmitCattleBatchArrivalNotificationResultMessage>(OnSubmitResultAsync);
        }

        public virtual DateTime ArrivalDate
        {
            get => _arrivalDate;
            set
            {
                _arrivalDate = value;
                RaisePropertyChanged();
                // The animals on offer depend on the date, so a new date asks for a new selection.
                SelectedCattleList.Clear();
                // The cleared list makes Any() false, so submitting stays off until animals are
                // picked again.
                _submitCommand.RaiseCanExecuteChanged();
            }
        }

        public virtual DateTime MaxArrivalDate => DateTime.Today;

        /// <summary>
        /// One calendar year back from today; AddYears moves a 29 February to 28 February.
        /// </summary>
        public virtual DateTime MinArrivalDate => DateTime.Today.AddYears(-1);

        public virtual string OriginHusbandry
        {
            get => _originHusbandry;
            set { _originHusbandry = value; RaisePropertyChanged(); }
        }

        public virtual bool IsValidHusbandry
        {
            get => _isValidHusbandry;
            set
            {
                _isValidHusbandry = value;
                RaisePropertyChanged();
                ((VALMELINAsyncCommand)SelectCattleCommand).RaiseCanExecuteChanged();
                _submitCommand.RaiseCanExecuteChanged();
            }
        }

        public virtual ITVDBarcode BarcodeReader { get; }

        public virtual ICommand SelectCattleCommand { get; }

        public virtual ObservableCollection<SimpleSelectableItemViewModel> SelectedCattleList { get; } = new ObservableCollection<SimpleSelectableItemViewModel>();

        public virtual ICommand SubmitCattleBatchArrivalCommand => _submitCommand;

        protected virtual async Task OnSelectCattleAsync()
        {
            _dialog.ShowWaitDialog(Localized.lblWait);
            // Returns null when the token check fails; the base class has then already hidden the
            // wait dialog and opened the login page.
            var cattle = await OnAccessingWebserviceAsync(() => _queryManager.GetCattleBatchArrivalAsync(OriginHusbandry, ArrivalDate));
            _dialog.HideWaitDialog();

            // Ear tag numbers chosen before, so reopening the picker ticks them again; a chosen
            // animal no longer offered drops out once the picked rows replace the list.
            var selected = SelectedCattleList.Select(item => item.MainText).ToList();
            // A null result gives an empty picker; each row shows the ear tag number as main text
            // and the name as detail.
            var items = (cattle ?? Enumerable.Empty<Domain.DataObjects.ICattleBatchArrivalEntity>())
                .Select(animal => new SimpleSelectableItemViewModel
                {
                    MainText = animal.EarTagNumber,
                    DetailText = animal.Name,
                    IsSelected = selected.Contains(animal.EarTagNumber)
                }).ToList();

            var picked = await _multiSelectionPicker.LetUserPickMultipleAsync(items, Localized.lblCattleBatchArrivalCattleList);
            // A null pick leaves the earlier selection untouched.
            if (picked == null)
            {
                return;
            }

            // Refilled in place because the property is get-only and the view is bound to this
            // instance.
            SelectedCattleList.Clear();
            foreach (var item in picked)
            {
                SelectedCattleList.Add(item);
            }

            // Clear and Add change the list but not the command, so its state is re-evaluated
            // here.
            _submitCommand.RaiseCanExecuteChanged();
        }

        protected virtual async Task OnSubmitAsync()
        {
            _dialog.ShowWaitDialog(Localized.lblWait);
            // The manager gets a fresh list of ear tag numbers; the outcome is shown by
            // OnSubmitResultAsync when the hub delivers the result message.
            await OnAccessingWebserviceAsync(() => _submitRequestManager.SubmitCattleBatchArrivalAsync(
                SelectedCattleList.Select(item => item.MainText).ToList(), ArrivalDate, OriginHusbandry));
            _dialog.HideWaitDialog();
        }

        /// <summary>
        /// The submit manager reports its result here; a sent batch closes the page.
        /// </summary>
        protected virtual async Task OnSubmitResultAsync(SubmitCattleBatchArrivalNotificationResultMessage result)
        {
            // Hides the wait dialog again before the alert, whatever state it is in when the
            // message arrives.
            _dialog.HideWaitDialog();
            // The conditional binds looser than ??, so success shows SuccessDescription or the
            // localized success text and failure shows ErrorDescription or the localized error
            // text; for example, a failure without ErrorDescription shows
            // msgNotificationResultErrorMessage.
            await _dialog.ShowAlertDialogAsync(
                result.IsSuccess ? result.SuccessDescription ?? Localized.msgNotificationResultSuccessMessage : result.ErrorDescription ?? Localized.msgNotificationResultErrorMessage,
                Localized.titleCattleBatchArrivalNotification);

            // A failed result keeps the page and the selection as they are.
            if (result.IsSuccess)
            {
                SelectedCattleList.Clear();
                await _navigator.GoBackAsync();
            }
        }
    }
}
