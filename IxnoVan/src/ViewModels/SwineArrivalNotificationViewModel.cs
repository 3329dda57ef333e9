/*
 * Holds the form state of a swine arrival notification and exposes commands that pass the work to
 * handlers from the facade. Setters that affect whether submitting is allowed raise
 * CanExecuteChanged on the submit command, so its CanExecute is evaluated again. Three message
 * subscriptions made in the constructor reset the form or fill the label sector list, and Dispose
 * removes them. InitializeAsync resets the form, then requests the initial production sector list.
 */
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.ExternalEntities;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using DrateRio.Enumerations.UsedForDatabase;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN;
using IDialog = Taldara.Components.XamarinForms.IDialog;

namespace IxnoVan.ViewModels
{
    public class SwineArrivalNotificationViewModel : ViewModelAbs, ISwineArrivalNotificationViewModel, IInitializableAsync, IDisposable
    {
        private readonly IMessageHub _messageHub;
        private readonly ISwineArrivalNotificationHandlersFacade _handlersFacade;

        // Attributes
        private DateTime _eventDate;
        private DateTime _minArrivalDate;
        private DateTime _maxArrivalDate;
        private int _quantity;
        private string _originHusbandry;
        private bool _isValidHusbandry;
        private ITVDBarcode _barcodeReader;
        private AsyncCommand _selectSwineCategoryCommand;
        private string _selectedSwineCategoryText;
        private AsyncCommand _selectLabelSectorCommand;
        private string _selectedLabelSectorText;        
        private AsyncCommand _submitSwineArrivalNotificationCommand;
        /// <summary>
        /// Starts true so the first Dispose call unsubscribes. It is then set false, so any later
        /// call passes false to Dispose(bool) and returns early.
        /// </summary>
        private bool _isDisposing = true;

        // Constructor
        public SwineArrivalNotificationViewModel(IMessageHub messageHub, ITVDBarcode barcodeReader, ISwineArrivalNotificationHandlersFacade handlersFacade)
        {
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _barcodeReader = barcodeReader ?? throw new ArgumentNullException(nameof(barcodeReader));
            _handlersFacade = handlersFacade ?? throw new ArgumentNullException(nameof(handlersFacade));

            // The hub keeps these handlers registered until Dispose unsubscribes this instance.
            _messageHub.Subscribe<InitialLabelSectorSwineListRequestMessage>(OnInitialProductionSectorSwineListRequestedAsync);
            _messageHub.Subscribe<SwineArrivalNotificationSubmittedMessage>(OnSwineArrivalNotificationSubmittedAsync);
            _messageHub.Subscribe<SwineArrivalLabelBaseRegistrationMessage>(SwineArrivalLabelBaseRegistrationAsync);
        }


        public virtual DateTime EventDate
        {
            get => _eventDate;
            set
            {
                Set(ref _eventDate, value, nameof(EventDate));
                // The null-conditional is needed because the submit command exists only after its
                // getter was first read.
                _submitSwineArrivalNotificationCommand?.RaiseCanExecuteChanged();
            }
        }

        public virtual DateTime MinArrivalDate
        {
            get => _minArrivalDate;
            set => Set(ref _minArrivalDate, value, nameof(MinArrivalDate));
        }

        public virtual DateTime MaxArrivalDate
        {
            get => _maxArrivalDate;
            set => Set(ref _maxArrivalDate, value, nameof(MaxArrivalDate));
        }

        public virtual int Quantity
        {
            get => _quantity;
            set
            {
                Set(ref _quantity, value, nameof(Quantity));
                _submitSwineArrivalNotificationCommand?.RaiseCanExecuteChanged();
            }
        }

        public virtual string OriginHusbandry
        {
            get => _originHusbandry;
            set => Set(ref _originHusbandry, value, nameof(OriginHusbandry));
        }

        public virtual bool IsValidHusbandry
        {
            get => _isValidHusbandry;
            set {
                Set(ref _isValidHusbandry, value, nameof(IsValidHusbandry));
                _submitSwineArrivalNotificationCommand?.RaiseCanExecuteChanged();
            }
        }

        public virtual ITVDBarcode BarcodeReader
        {
            get => _barcodeReader;
            set => Set(ref _barcodeReader, value, nameof(BarcodeReader));
        }

        // Select Swine Category
        public virtual ICommand SelectSwineCategoryCommand
        {
            // Created lazily on first access and reused afterwards, so bindings always see the
            // same command instance.
            get => _selectSwineCategoryCommand ??= new AsyncCommand(OnSelectSwineCategoryAsync, CanSelectSwineCategory);
        }

        public virtual bool CanSelectSwineCategory(object arg)
        {
            return true;
        }

        /// <summary>
        /// A plain auto-property without change notification; the category handler sets it together
        /// with the displayed text.
        /// </summary>
        public virtual int? SelectedSwineCategoryId { get; set; }

        public virtual async Task OnSelectSwineCategoryAsync(object arg)
        {
            await _handlersFacade.SwineCategorySelectionHandler.OnSelectSwineCategoryAsync(this);
        }

        public virtual string SelectedSwineCategoryText
        {
            get => _selectedSwineCategoryText;
            set => Set(ref _selectedSwineCategoryText, value, nameof(SelectedSwineCategoryText));
        }

        // Select Label Sector
        public virtual ICommand SelectLabelSectorCommand
        {
            get => _selectLabelSectorCommand ??= new AsyncCommand(OnSelectLabelSectorAsync, CanSelectLabelSector);
        }

        public virtual bool CanSelectLabelSector(object arg)
        {
            return true;
        }

        /// <summary>
        /// No notification or command refresh here. The selection handler sets this id before
        /// SelectedLabelSectorText, whose setter refreshes the submit command, so CanExecute then
        /// sees the new id.
        /// </summary>
        public virtual int? SelectedLabelSectorId { get; set; }

        public virtual async Task OnSelectLabelSectorAsync(object arg)
        {
            await _handlersFacade.LabelSectorSelectionHandler.SelectLabelSectorAsync(_handlersFacade.SwineLabelSectorSelectionItemsHandler.SwineLabelSectorSelectionItems, this);
        }

        public virtual string SelectedLabelSectorText
        {
            get => _selectedLabelSectorText;
            set {
                Set(ref _selectedLabelSectorText, value, nameof(SelectedLabelSectorText));
                _submitSwineArrivalNotificationCommand?.RaiseCanExecuteChanged();
            }
        }

        // Submit
        public virtual ICommand SubmitSwineArrivalNotificationCommand
        {
            get => _submitSwineArrivalNotificationCommand ??= new AsyncCommand(OnSubmitSwineArrivalNotificationAsync, CanSubmitSwineArrivalNotification);
        }

        public virtual bool CanSubmitSwineArrivalNotification(object arg)
        {
            return IsMandatoryDataValid();
        }

        protected virtual bool IsMandatoryDataValid()
        {
            // A null sector id makes the lifted comparison false, so submitting is disabled until
            // a sector is picked. Example: id 0, quantity 1 and a valid holding give true, while a
            // null id with quantity 5 gives false. The swine category is not required.
            return SelectedLabelSectorId >= 0 && Quantity > 0 && IsValidHusbandry;
        }

        public virtual async Task OnSubmitSwineArrivalNotificationAsync(object arg)
        {
            await _handlersFacade.SwineArrivalNotificationSubmitHandler.SubmitSwineArrivalNotificationAsync(this);
        }

        //Messages
        public virtual async Task OnSwineArrivalNotificationSubmittedAsync(SwineArrivalNotificationSubmittedMessage arg)
        {
            // The form is reset only when the submitted sector id is 0; for any other id the
            // entered values are kept.
            if (SelectedLabelSectorId == 0)
            {
                InitializeViewModel();
            }

            await Task.CompletedTask;
        }

        public virtual async Task SwineArrivalLabelBaseRegistrationAsync(SwineArrivalLabelBaseRegistrationMessage arg)
        {
            // Unlike the submitted message, this one always resets the form.
            InitializeViewModel();

            await Task.CompletedTask;
        }

        // Initialization
        public virtual async Task InitializeAsync()
        {
            // Resetting first means the list request runs over an empty form with no sector
            // selected.
            InitializeViewModel();
            await _handlersFacade.InitialProductionSectorSwineListRequestHandler.RequestInitialProductionSectorSwineListAsync();
        }

        protected virtual void InitializeViewModel()
        {
            EventDate = DateTime.Today;
            MinArrivalDate = DateTime.MinValue;
            // Today at 23:59:59, so any time today is allowed while later days are not; MinValue
            // leaves no lower bound.
            MaxArrivalDate = DateTime.Today.AddHours(23).AddMinutes(59).AddSeconds(59);

            Quantity = 0;
            OriginHusbandry = string.Empty;
            IsValidHusbandry = false;
            SelectedSwineCategoryId = null;
            SelectedSwineCategoryText = string.Empty;
            // The id is cleared before the text, so the command refresh raised by the text setter
            // already sees no sector selected.
            SelectedLabelSectorId = null;
            SelectedLabelSectorText = string.Empty;
        }

        public virtual async Task OnInitialProductionSectorSwineListRequestedAsync(InitialLabelSectorSwineListRequestMessage arg)
        {
            // The items handler receives the sectors carried by the message along with this view
            // model.
            _handlersFacade.SwineLabelSectorSelectionItemsHandler.InitializeProductionSectorSwineList(arg.SwineLabelSectors, this);
            await Task.CompletedTask;
        }


        // Dispose
        public void Dispose()
        {
            // Passing the flag means only the first call reaches the unsubscribe calls.
            Dispose(_isDisposing);
            GC.SuppressFinalize(this);
            _isDisposing = false;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // Unsubscribes by this instance for each of the three message types subscribed in the
            // constructor.
            _messageHub.Unsubscribe<InitialLabelSectorSwineListRequestMessage>(this);
            _messageHub.Unsubscribe<SwineArrivalNotificationSubmittedMessage>(this);
            _messageHub.Unsubscribe<SwineArrivalLabelBaseRegistrationMessage>(this);
        }

    }

}
