/*
 * Backs a page that edits or deletes one stored insemination record of an animal. InitializeAsync
 * passes this object to the manager, which fills its properties. LoadAsync then works out the
 * display texts and which pickers are enabled. The bull type, sexing method and calf sex pickers
 * each clear the choices that depend on them. A bull picked on the list page comes back as a
 * message-hub message handled by OnBullSelectedAsync. A bull ear tag marked valid starts an
 * inbreeding lookup whose colours fill InbreedingInfo. Save and delete both hand this whole view
 * model to the manager and go back on success.
 */
namespace IxnoVan.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Domain.DataObjects;
    using Domain.Enums;
    using Domain.Event_Messages;
    using Domain.Exceptions;
    using Domain.Interfaces;
    using Domain.Managers;
    using Taldara.Components.ComponentMessaging;
    using Taldara.Components.Exceptions;
    using Taldara.Components.XamarinForms;
    using Taldara.Components.XamarinForms.ListPicker;
    using Taldara.Components.XamarinForms.Navigation;
    using Taldara.Components.Utilities;
    using Localizations;
    using Navigation;
    using Xamarin.Essentials.Interfaces;
    using VALMELIN;
    using VALMELIN.Utilities;

    /// <summary>
    /// The manager reads and writes this object directly in InitializeAsync,
    /// UpdateZoInseminationAsync and DeleteZoInseminationAsync. The pickers cast it to
    /// IInitialZoInseminationRegistry to get their option lists.
    /// </summary>
    public class ZoInseminationModificationViewModel : ViewModelAbs, IZoInseminationModificationViewModel, IInitialZoInseminationRegistry,
        Taldara.Components.IInitializableAsync<InseminationModificationNavParam>, IOwnOrForeignStatusPresentation, IDisposable
    {
        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;
        private readonly IMessageHub _messageHub;
        private readonly ITVDBarcode _barCodeReader;
        private readonly IZoInseminationModificationManager _manager;
        private readonly IRequestInbreedingDegreeInfoManager _requestInbreedingDegreeInfoManager;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        private readonly IMainThread _mainThread;

        private readonly AsyncCommand _selectBullTypeBullCommand;
        private readonly AsyncCommand _selectSexingMethod;
        private readonly AsyncCommand _selectGenderCommand;
        private readonly AsyncCommand _selectBullCommand;
        private readonly AsyncCommand _deleteZoInseminationCommand;
        /// <summary>
        /// Can-execute state is refreshed through RaiseCanExecuteChanged whenever a field that
        /// CanUpdateInsemination reads is changed. The null-conditional calls also cover setters
        /// that could run before this field is assigned.
        /// </summary>
        private readonly AsyncCommand _updateZoInseminationCommand;
        /// <summary>
        /// Set only in InitializeAsync, and only exposed through a read-only property.
        /// </summary>
        private AnimalFarmOwnForeignPageStatus _ownForeignPageStatus;

        private string _earTagNumber;
        private string _cattleName;
        private string _cattleHistoryState;
        private string _valmelinNumberText;
        private string _bullTypeText;
        private string _bullEarTagNumberText;
        private string _sexingMethodText;
        private string _genderText;
        private DateTime _inseminationDate = DateTime.Today;
        /// <summary>
        /// Placeholder range until LoadAsync replaces it with 1 Jan 1980 through the end of today.
        /// </summary>
        private DateTime _maxInseminationDate = DateTime.Now;
        private DateTime _minInseminationDate = DateTime.Now.AddDays(-1);
        private bool _isBullTypeManualInput;
        private bool _isValidBullEarTagNumber;
        /// <summary>
        /// Both selection flags start true, but LoadAsync and the pickers recompute them from
        /// BullType and SexingMethod.
        /// </summary>
        private bool _isGenderSelectionAllowed = true;
        private bool _isSexingMethodSelectionAllowed = true;
        private bool _isValmelinNumberValid;
        /// <summary>
        /// The first Dispose call passes true and unsubscribes from the message hub. It then sets
        /// this to false, so any later Dispose call passes false and does nothing.
        /// </summary>
        private bool _isDisposing = true;

        public ZoInseminationModificationViewModel(INamedNavigation navigator,
            IDialog dialog, IMessageHub messageHub, ITVDBarcode barCodeReader,
            IMainThread mainThread,
            IZoInseminationModificationManager manager,
            IRequestInbreedingDegreeInfoManager requestInbreedingDegreeInfoManager,
            IDomainTaskHandler taskHandler,
            ISinglePickerNavigationHandler singlePickerNavigationHandler)
        {
            _mainThread = mainThread ?? throw new ArgumentNullException(nameof(mainThread));
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _barCodeReader = barCodeReader ?? throw new ArgumentNullException(nameof(barCodeReader));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _requestInbreedingDegreeInfoManager = requestInbreedingDegreeInfoManager ?? throw new ArgumentNullException(nameof(requestInbreedingDegreeInfoManager));
            _singlePickerNavigationHandler = singlePickerNavigationHandler ?? throw new ArgumentNullException(nameof(singlePickerNavigationHandler));

            // The bull list page reports its choice through this message and not through a return
            // value. The subscription is removed in Dispose(bool).
            _messageHub.Subscribe<ZoInseminationRegistryBullSelectedSuccessfullyMessage>(OnBullSelectedAsync);

            _selectBullTypeBullCommand = new AsyncCommand(OnSelectBullTypeAsync, CanSelectBullType);
            _selectSexingMethod = new AsyncCommand(OnSelectSexingMethodAsync, CanSelectSexingMethod);
            _selectGenderCommand = new AsyncCommand(OnSelectGenderAsync, CanSelectGender);
            _selectBullCommand = new AsyncCommand(OnSelectBullAsync, CanSelectBull);
            // Shows a confirm dialog and returns a finished task straight away, so the command
            // completes before the user answers. The delete runs only from the dialog callback,
            // and only when the user pressed OK.
            _deleteZoInseminationCommand = new AsyncCommand(() =>
            {
                _dialog.ShowConfirmDialog(Localized.msgWarningDeleteInsemination, Localized.titleZoInseminationModification, VALMELIN.Localizations.Localized.btnCancel,
                    VALMELIN.Localizations.Localized.btnOK, isOk =>
                    {
                        if (!isOk)
                            return;
                        // The delete is sent to the main thread from inside the dialog callback.
                        DeviceServices.InvokeOnMainThread(async () =>
                        {
                            await OnDeleteInseminationAsync(null);
                        });
                    });

                return Task.FromResult(false);
            }, CanDeleteInsemination);
            _updateZoInseminationCommand = new AsyncCommand(OnUpdateInseminationAsync, CanUpdateInsemination);

            // Listening to its own changes lets a change of IsValidBullEarTagNumber start the
            // inbreeding lookup.
            PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Reacts only to IsValidBullEarTagNumber. When the flag becomes true and an ear tag is
        /// present, it runs the lookup on the main thread. When the flag becomes false, the setter
        /// has already reset the info.
        /// </summary>
        protected virtual async void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(IsValidBullEarTagNumber))
                return;

            if (IsValidBullEarTagNumber && !string.IsNullOrEmpty(BullEarTagNumberText))
            {
                try
                {
                    await _mainThread.InvokeOnMainThreadAsync(TrySetMatingQualityAsync);
                }
                catch
                {
                    // Any failure of the lookup, of whatever type, returns the inbreeding display
                    // to its initial state and is not reported.
                    InbreedingInfo.SetInitialInfo();
                }
            }
        }

        /// <summary>
        /// SetInitialInfo clears the display and SetInfo fills in the two colours returned by the
        /// lookup.
        /// </summary>
        public virtual InbreedingInfoModel InbreedingInfo { get; set; } = new InbreedingInfoModel();

        public virtual string EarTagNumber
        {
            get => _earTagNumber;
            set => Set(ref _earTagNumber, value);
        }

        public virtual string CattleName
        {
            get => _cattleName;
            set => Set(ref _cattleName, value);
        }

        public virtual string CattleHistoryState
        {
            get => _cattleHistoryState;
            set => Set(ref _cattleHistoryState, value);
        }

        public virtual DateTime InseminationDate
        {
            get => _inseminationDate;
            set => Set(ref _inseminationDate, value);
        }

        /// <summary>
        /// No change notification. OnBullSelectedAsync sets this to the seed id for seed stock
        /// bulls and to null for every other bull type.
        /// </summary>
        public virtual long? BullIdentity { get; set; }

        /// <summary>
        /// Both limits are fixed by LoadAsync, and neither changes while the page is open.
        /// </summary>
        public virtual DateTime MaxInseminationDate => _maxInseminationDate;

        public virtual DateTime MinInseminationDate => _minInseminationDate;

        public virtual string ValmelinNumberText
        {
            get => _valmelinNumberText;
            // Three cases. Empty or null input clears the farm number and counts as valid, because
            // the field is optional. Invalid input keeps the previous text but clears ValmelinNumber
            // and flags the field as invalid. Valid input is stored, and its digits alone become
            // ValmelinNumber: "12.345.6" gives 123456.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    ValmelinNumber = null;
                    Set(ref _valmelinNumberText, string.Empty);
                    Set(ref _isValmelinNumberValid, true, nameof(IsValmelinNumberValid));
                    return;
                }

                if (!HusbandryValidation.IsValidHusbandry(value))
                {
                    ValmelinNumber = null;
                    Set(ref _isValmelinNumberValid, false, nameof(IsValmelinNumberValid));
                    return;
                }

                Set(ref _valmelinNumberText, value);
                Set(ref _isValmelinNumberValid, true, nameof(IsValmelinNumberValid));
                var valmelinNumberOnly = new string(_valmelinNumberText.ToCharArray().Where(char.IsDigit).ToArray());
                // If the digits do not fit in an int, ValmelinNumber stays null even though the text
                // counted as valid.
                ValmelinNumber = int.TryParse(valmelinNumberOnly, out var valmelinNum) ? valmelinNum : (int?)null;
            }
        }

        public virtual bool IsValmelinNumberValid
        {
            get => _isValmelinNumberValid;
            set => Set(ref _isValmelinNumberValid, value);
        }

        /// <summary>
        /// Plain property with no notification. It is written by the ValmelinNumberText setter and
        /// possibly by the manager, and LoadAsync turns it back into text.
        /// </summary>
        public virtual int? ValmelinNumber { get; set; }

        public virtual string BullTypeText
        {
            get => _bullTypeText;
            set => Set(ref _bullTypeText, value);
        }

        /// <summary>
        /// Has no change notification of its own. Code that changes it raises the matching Text and
        /// flag properties explicitly.
        /// </summary>
        public virtual BullType? BullType { get; set; }

        public virtual System.Collections.Generic.IEnumerable<BullType> BullTypes { get; set; }

        public virtual bool IsBullTypeManualInput
        {
            get => _isBullTypeManualInput;
            set => Set(ref _isBullTypeManualInput, value);
        }

        /// <summary>
        /// The ear tag is required for saving, so save availability is re-checked on every edit.
        /// The inbreeding display is also reset when the tag is empty or not marked valid.
        /// </summary>
        public virtual string BullEarTagNumberText
        {
            get => _bullEarTagNumberText;
            set
            {
                Set(ref _bullEarTagNumberText, value);

                TryResetInbreedingInfo();
                _updateZoInseminationCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Reads the backing fields, so the order of assignment matters. In LoadAsync the text is
        /// set while the flag may still be false, which resets the info. Setting the flag to true
        /// afterwards starts a fresh lookup through OnPropertyChanged.
        /// </summary>
        protected virtual void TryResetInbreedingInfo()
        {
            if (string.IsNullOrEmpty(_bullEarTagNumberText) ||
                !_isValidBullEarTagNumber)
            {
                InbreedingInfo.SetInitialInfo();
            }
        }

        /// <summary>
        /// Written by the view or by LoadAsync. For ManualEntry bulls it decides whether the typed
        /// tag may be saved.
        /// </summary>
        public virtual bool IsValidBullEarTagNumber
        {
            get => _isValidBullEarTagNumber;
            set
            {
                // Only a real change goes on. Setting true when the value is already true raises
                // nothing and starts no second lookup, which is why OnBullSelectedAsync calls the
                // lookup itself.
                if (_isValidBullEarTagNumber == value)
                    return;

                _isValidBullEarTagNumber = value;
                RaisePropertyChanged(nameof(IsValidBullEarTagNumber));

                TryResetInbreedingInfo();

                // Whether saving is allowed depends on this flag when the bull type is ManualEntry.
                _updateZoInseminationCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The ear tag last picked from the bull list, sent back to the list page as its
        /// preselection. For ManualEntry it is copied from the typed text when saving.
        /// </summary>
        public virtual string SelectedBullEartagNumber { get; set; }

        /// <summary>
        /// Handed to the view so it can fill the bull ear tag from a scan.
        /// </summary>
        public virtual ITVDBarcode BarCodeReader => _barCodeReader;

        public virtual string SexingMethodText
        {
            get => _sexingMethodText;
            set => Set(ref _sexingMethodText, value);
        }

        /// <summary>
        /// No change notification. SexingMethodText is raised in its place wherever this changes.
        /// </summary>
        public virtual SexingMethod? SexingMethod { get; set; }

        public virtual System.Collections.Generic.IEnumerable<SexingMethod> SexingMethods { get; set; }

        public virtual string GenderText
        {
            get => _genderText;
            set => Set(ref _genderText, value);
        }

        public virtual Gender? Gender { get; set; }

        public virtual System.Collections.Generic.IEnumerable<Gender> Genders { get; set; }

        /// <summary>
        /// Set only by the sexing method picker and by OnBullSelectedAsync, and not by LoadAsync.
        /// It is read by CanUpdateInsemination.
        /// </summary>
        public virtual bool IsGenderMandated { get; set; }

        public virtual bool IsGenderSelectionAllowed
        {
            get => _isGenderSelectionAllowed;
            set => Set(ref _isGenderSelectionAllowed, value);
        }

        public virtual bool IsSexingMethodSelectionAllowed
        {
            get => _isSexingMethodSelectionAllowed;
            set => Set(ref _isSexingMethodSelectionAllowed, value);
        }

        public virtual ICommand SelectBullTypeBullCommand => _selectBullTypeBullCommand;

        public virtual ICommand SelectSexingMethod => _selectSexingMethod;

        public virtual AnimalFarmOwnForeignPageStatus OwnForeignPageStatus => _ownForeignPageStatus;

        public virtual ICommand SelectGenderCommand => _selectGenderCommand;

        public virtual ICommand SelectBullCommand => _selectBullCommand;

        public virtual ICommand DeleteZoInseminationCommand => _deleteZoInseminationCommand;

        public virtual ICommand UpdateZoInseminationCommand => _updateZoInseminationCommand;

        /// <summary>
        /// Needs a first parameter that carries ZoInseminationById. The fields are written without
        /// notification because LoadAsync raises all properties once loading has succeeded.
        /// </summary>
        public virtual async Task InitializeAsync(params InseminationModificationNavParam[] param)
        {
            if (param?[0]?.ZoInseminationById == null)
                throw new ArgumentNullException(nameof(param));

            _earTagNumber = param[0].EarTagNumber;
            _cattleName = param[0].CattleName;
            _ownForeignPageStatus = param[0].AnimalFarmOwnForeignPageStatus;
            // The manager fills this view model's properties from the record with the given id.
            await LoadAsync(() => _manager.InitializeAsync(this, param[0].ZoInseminationById));
        }

        /// <summary>
        /// Fills the form through the given manager call, then sets the texts and flags that follow
        /// from what it loaded.
        /// </summary>
        protected virtual async Task LoadAsync(Func<Task> initialize)
        {
            // Fields are written without notification here. RaiseAllPropertyChanged at the end of
            // a successful load publishes them all at once.
            _cattleHistoryState = string.Empty;
            // Example: on any day, the upper limit is that same day at 23:59:59, so an
            // insemination at any time today is accepted.
            _maxInseminationDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            _minInseminationDate = new DateTime(1980, 1, 1);

            try
            {
                // Closes any wait dialog still open before showing a new one. The methods below
                // follow the same pattern.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(string.Empty);
                await initialize();
                _dialog.HideWaitDialog();

                // A stored farm number is shown only if it passes the husbandry check.
                // IsValmelinNumberValid is set true in both cases, so a loaded record never starts
                // flagged as invalid.
                if (ValmelinNumber.HasValue &&
                    HusbandryValidation.IsValidHusbandry(ValmelinNumber.Value.ToString()))
                {
                    Set(ref _valmelinNumberText, ValmelinNumber.Value.ToString(), nameof(ValmelinNumberText));
                }

                _isValmelinNumberValid = true;

                if (BullType.HasValue)
                {
                    // Without a loaded bull type, the text keeps its earlier value.
                    _bullTypeText = IxnoVan.Utilities.LocalizationUtil.GetBullType(BullType.Value);
                }

                // A loaded bull ear tag is copied into the edit field and marked valid. If the
                // flag was false before, this starts the inbreeding lookup through
                // OnPropertyChanged.
                if (SelectedBullEartagNumber.IsValidString())
                {
                    BullEarTagNumberText = SelectedBullEartagNumber;
                    IsValidBullEarTagNumber = true;
                }

                _isSexingMethodSelectionAllowed = true;
                // A seed stock bull fixes the sexing method, so the user may not pick it.
                if (BullType == Domain.Enums.BullType.FromSeedStock)
                {
                    _isSexingMethodSelectionAllowed = false;
                }

                if (SexingMethod.HasValue)
                {
                    _sexingMethodText = IxnoVan.Utilities.LocalizationUtil.GetSexingMethod(SexingMethod.Value);
                }

                _isGenderSelectionAllowed = true;
                // Calf sex can be chosen only when a sexing method is set and is neither unknown
                // nor untreated semen. Seed stock bulls never allow this choice.
                if (BullType == Domain.Enums.BullType.FromSeedStock ||
                    !SexingMethod.HasValue || SexingMethod == Domain.Enums.SexingMethod.UnknownSexingMethod || SexingMethod == Domain.Enums.SexingMethod.Untreated)
                {
                    _isGenderSelectionAllowed = false;
                }

                if (Gender.HasValue)
                {
                    // The domain Gender is cast by its numeric value to the AnimalTracing gender
                    // type to get its localized text.
                    Set(ref _genderText, VALMELIN.Utilities.LocalizationUtil.GetGender((VALMELIN.AnimalTracing.Gender)Gender.Value), nameof(GenderText));
                }

                // The inbreeding display is reset, then every property is published, then save
                // availability is re-checked against the loaded values.
                InbreedingInfo.SetInitialInfo();
                RaiseAllPropertyChanged();

                _updateZoInseminationCommand?.RaiseCanExecuteChanged();
            }
            catch (DomainException domainException)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(domainException.Message,
                    domainException.ShortDescription);
            }
            catch
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleZoInseminationRegistry);
            }
        }

        public virtual void Dispose()
        {
            Dispose(_isDisposing);

            GC.SuppressFinalize(this);

            _isDisposing = false;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _messageHub.Unsubscribe<ZoInseminationRegistryBullSelectedSuccessfullyMessage>(this);
            }
        }

        /// <summary>
        /// The three picker commands are always enabled. Whether the view offers them is controlled
        /// by the IsXxxSelectionAllowed flags.
        /// </summary>
        protected virtual bool CanSelectBullType(object arg) => true;

        /// <summary>
        /// Picking a bull type always clears the bull, the sexing method and the calf sex first.
        /// Cancelling the picker therefore also leaves no bull type. Example: picking FromSeedStock
        /// gives no manual input, no sexing method choice and no sex choice. Picking ManualEntry
        /// allows typing the tag and choosing a sexing method, but not yet a calf sex.
        /// </summary>
        protected virtual async Task OnSelectBullTypeAsync(object arg)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

                var bullTypes = new System.Collections.Generic.List<SimpleSelectableItemViewModel>(
                    ((IInitialZoInseminationRegistry)this).BullTypes
                    .ToSimpleSelectableItemViewModels(BullType));

                _dialog.HideWaitDialog();

                var result = await _singlePickerNavigationHandler.LetUserPickSingleAsync(bullTypes,
                    Localized.titleBullTypeSelection);

                // Goes through the setter, so the inbreeding info is reset and save is re-checked.
                // IsValidBullEarTagNumber keeps its value.
                BullEarTagNumberText = string.Empty;
                SelectedBullEartagNumber = string.Empty;
                BullType = null;
                _bullTypeText = string.Empty;
                _sexingMethodText = string.Empty;
                SexingMethod = null;
                _genderText = string.Empty;
                Gender = null;

                if (result != null && result.IsSelected)
                {
                    _bullTypeText = result.MainText;
                    // The picker item carries the enum's numeric value, which is cast back to
                    // BullType.
                    BullType = (BullType)result.IndexValue;
                }

                RaisePropertyChanged(nameof(BullTypeText));
                RaisePropertyChanged(nameof(SexingMethodText));
                RaisePropertyChanged(nameof(GenderText));

                // Only ManualEntry lets the user type the bull ear tag instead of picking it from a
                // list.
                _isBullTypeManualInput = BullType == Domain.Enums.BullType.ManualEntry;
                RaisePropertyChanged(nameof(IsBullTypeManualInput));

                _isSexingMethodSelectionAllowed = BullType != Domain.Enums.BullType.FromSeedStock;
                RaisePropertyChanged(nameof(IsSexingMethodSelectionAllowed));

                // SexingMethod was cleared above, so after every bull type pick this is false
                // until a sexing method is chosen.
                _isGenderSelectionAllowed = BullType != Domain.Enums.BullType.FromSeedStock && SexingMethod.HasValue;
                RaisePropertyChanged(nameof(IsGenderSelectionAllowed));

                _updateZoInseminationCommand?.RaiseCanExecuteChanged();
            }
            catch (DomainException domainException)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(domainException.Message,
                    domainException.ShortDescription);
            }
            catch
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleZoInseminationModification);
            }
        }

        protected virtual bool CanSelectSexingMethod(object arg) => true;

        /// <summary>
        /// Choosing a sexing method clears the calf sex, so a sex chosen earlier never survives a
        /// method change. Example: Sexcel allows the sex choice and makes it required. Untreated,
        /// UnknownSexingMethod or a cancelled picker disable the choice and do not require it.
        /// </summary>
        protected virtual async Task OnSelectSexingMethodAsync(object arg)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

                var sexingMethods = new System.Collections.Generic.List<SimpleSelectableItemViewModel>(
                    ((IInitialZoInseminationRegistry)this).SexingMethods
                    .ToSimpleSelectableItemViewModels(SexingMethod));

                _dialog.HideWaitDialog();

                var result = await _singlePickerNavigationHandler.LetUserPickSingleAsync(sexingMethods,
                    Localized.titleSexingMethodSelection);

                SexingMethod = null;
                _sexingMethodText = string.Empty;
                _genderText = string.Empty;
                Gender = null;

                if (result != null && result.IsSelected)
                {
                    _sexingMethodText = result.MainText;
                    SexingMethod = (SexingMethod)result.IndexValue;
                }

                RaisePropertyChanged(nameof(SexingMethodText));
                RaisePropertyChanged(nameof(GenderText));

                _isGenderSelectionAllowed = true;
                if (!SexingMethod.HasValue ||
                    SexingMethod == Domain.Enums.SexingMethod.UnknownSexingMethod ||
                    SexingMethod == Domain.Enums.SexingMethod.Untreated)
                {
                    _isGenderSelectionAllowed = false;
                }

                RaisePropertyChanged(nameof(IsGenderSelectionAllowed));

                // For these three methods, saving requires a calf sex. The check is done in
                // CanUpdateInsemination.
                IsGenderMandated = SexingMethod == Domain.Enums.SexingMethod.Sexcel ||
                                   SexingMethod == Domain.Enums.SexingMethod.SexedUltra4M || SexingMethod == Domain.Enums.SexingMethod.SexBeltsvilleTechnology;

                _updateZoInseminationCommand?.RaiseCanExecuteChanged();
            }
            catch (DomainException domainException)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(domainException.Message,
                    domainException.ShortDescription);
            }
            catch
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleZoInseminationModification);
            }
        }

        protected virtual bool CanSelectGender(object arg) => true;

        /// <summary>
        /// A cancelled or empty pick clears the calf sex. Save availability is then re-checked,
        /// because a missing sex can block saving.
        /// </summary>
        protected virtual async Task OnSelectGenderAsync(object arg)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

                var genders = new System.Collections.Generic.List<SimpleSelectableItemViewModel>(
                    ((IInitialZoInseminationRegistry)this).Genders
                    .ToSimpleSelectableItemViewModels(Gender));

                _dialog.HideWaitDialog();

                var result = await _singlePickerNavigationHandler.LetUserPickSingleAsync(genders,
                    Localized.titleGenderSelection);

                Gender = null;
                _genderText = string.Empty;
                if (result != null && result.IsSelected)
                {
                    _genderText = result.MainText;
                    Gender = (Gender)result.IndexValue;
                }

                RaisePropertyChanged(nameof(GenderText));

                _updateZoInseminationCommand?.RaiseCanExecuteChanged();
            }
            catch (DomainException domainException)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(domainException.Message,
                    domainException.ShortDescription);
            }
            catch
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localized.titleZoInseminationModification);
            }
        }

        /// <summary>
        /// Enabled only once a bull type has been chosen.
        /// </summary>
        protected virtual bool CanSelectBull(object arg) => BullType.HasValue;

        /// <summary>
        /// Does nothing when no bull type is set. For list-based types it fetches the breeding
        /// bulls of that type and opens the bull list page with the current bull preselected. The
        /// choice returns later through the message handled by OnBullSelectedAsync.
        /// </summary>
        protected virtual async Task OnSelectBullAsync(object arg)
        {
            if (!BullType.HasValue)
                return;

            // ManualEntry has no list to pick from. The bull type picker is opened again instead.
            if (BullType == Domain.Enums.BullType.ManualEntry)
            {
                await _selectBullTypeBullCommand.RunAsync(null);
                return;
            }

            // A null result means no list was obtained, so the page is not opened.
            var result = await _taskHandler.RunSafeAsync(_manager.GetBreedingBullsAsync(BullType.Value), Localized.titleZoInseminationModification, Localized.msgWait);
            if (result == null)
                return;

            await _navigator.GoToAsync<BullSelectionNavParam>("Page-BullList",
                new BullSelectionNavParam(result.RenameBullNamesByBullType(BullType), SelectedBullEartagNumber));
        }

        /// <summary>
        /// Called through the message hub when a bull is picked on the list page. For seed stock
        /// bulls, the sexing method and calf sex come from the chosen seed, and BullIdentity holds
        /// the seed id. For every other type, both are cleared for the user to choose and
        /// BullIdentity stays null.
        /// </summary>
        protected virtual async Task OnBullSelectedAsync(ZoInseminationRegistryBullSelectedSuccessfullyMessage arg)
        {
            if (arg == null)
                throw new ArgumentNullException(nameof(arg));

            // Set for every bull type. For seed stock the text is written again below, with the
            // same value.
            BullEarTagNumberText = arg.SeedInfo.EarTagNumber;
            SelectedBullEartagNumber = arg.SeedInfo.EarTagNumber;
            BullIdentity = null;

            if (BullType == Domain.Enums.BullType.FromSeedStock)
            {
                BullIdentity = arg.SeedInfo.BullSeedId;
                BullEarTagNumberText = arg.SeedInfo.EarTagNumber;
                // For seed stock both values come from the seed. A seed without a sex gives a null
                // Gender and an empty GenderText.
                SexingMethod = arg.SeedInfo.SexingMethod;
                Set(ref _sexingMethodText, IxnoVan.Utilities.LocalizationUtil.GetSexingMethod(arg.SeedInfo.SexingMethod), nameof(SexingMethodText));

                Gender = arg.SeedInfo.GetSeedInfoGender();
                Set(ref _genderText, Gender.HasValue ? VALMELIN.Utilities.LocalizationUtil.GetGender((VALMELIN.AnimalTracing.Gender)Gender.Value) : string.Empty, nameof(GenderText));
            }
            else
            {
                SexingMethod = null;
                Set(ref _sexingMethodText, string.Empty, nameof(SexingMethodText));

                Gender = null;
                Set(ref _genderText, string.Empty, nameof(GenderText));
            }

            // Example: a seed stock bull disables both pickers and leaves the sex optional. Any
            // other type allows the sexing method picker but not yet the sex, because SexingMethod
            // was just cleared.
            _isSexingMethodSelectionAllowed = BullType != Domain.Enums.BullType.FromSeedStock;
            _isGenderSelectionAllowed = BullType != Domain.Enums.BullType.FromSeedStock && SexingMethod.HasValue;
            // This follows the same three-method rule as in OnSelectSexingMethodAsync, but never
            // applies to seed stock bulls, whose sex comes from the seed.
            IsGenderMandated = BullType != Domain.Enums.BullType.FromSeedStock &&
                (SexingMethod == Domain.Enums.SexingMethod.Sexcel ||
                 SexingMethod == Domain.Enums.SexingMethod.SexedUltra4M ||
                 SexingMethod == Domain.Enums.SexingMethod.SexBeltsvilleTechnology);

            // Called directly because IsValidBullEarTagNumber may already be true. In that case
            // its setter would raise nothing, and no lookup would start.
            await TrySetMatingQualityAsync();

            RaisePropertyChanged(nameof(IsSexingMethodSelectionAllowed));
            RaisePropertyChanged(nameof(IsGenderSelectionAllowed));

            _updateZoInseminationCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Returns without a request when there is no bull ear tag. Otherwise it waits one second,
        /// then reads the current text. It requests the inbreeding and hereditary defect colours
        /// for this bull paired with this animal's ear tag, and stores only those two colours.
        /// </summary>
        protected virtual async Task TrySetMatingQualityAsync()
        {
            if (string.IsNullOrEmpty(BullEarTagNumberText))
                return;

            await Task.Delay(1000);

            var request = await _requestInbreedingDegreeInfoManager.RequestInfoAsync(new InbreedingDegreeInfoRequestParam
            {
                BullEarTagNumber = BullEarTagNumberText,
                EarTagNumber = EarTagNumber
            });
            InbreedingInfo.SetInfo(new InbreedingDegreeInfo
            {
                HereditaryDefectColor = request.HereditaryDefectColor,
                InbreedingDegreeColor = request.InbreedingDegreeColor
            });
        }

        /// <summary>
        /// Saving needs a bull type and a bull ear tag. It also needs a calf sex whenever calf sex
        /// is selectable or required. For ManualEntry, the typed ear tag must be marked valid.
        /// </summary>
        protected virtual bool CanUpdateInsemination(object arg)
        {
            if (!BullType.HasValue)
                return false;

            if (!BullEarTagNumberText.IsValidString())
                return false;

            if (_isGenderSelectionAllowed && !Gender.HasValue)
                return false;

            if (IsGenderMandated && !Gender.HasValue)
                return false;

            if (BullType == Domain.Enums.BullType.ManualEntry && !_isValidBullEarTagNumber)
                return false;

            return true;
        }

        /// <summary>
        /// A ZoInseminationException shows its message and still leaves the page. Other domain
        /// errors and unknown errors keep the user on the page so the form can be fixed.
        /// </summary>
        protected virtual async Task OnUpdateInseminationAsync(object arg)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);

                // For ManualEntry, the typed ear tag becomes the selected bull before the manager
                // reads this view model, because nothing was picked from the list.
                if (BullType == Domain.Enums.BullType.ManualEntry)
                {
                    SelectedBullEartagNumber = BullEarTagNumberText;
                }

                await SaveAsync();
                await _navigator.GoBackAsync();
            }
            catch (ZoInseminationException zoInseminationException)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(zoInseminationException.Message,
                    zoInseminationException.ShortDescription);
                await _navigator.GoBackAsync();
            }
            catch (DomainException domainException)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(domainException.Message,
                    domainException.ShortDescription);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError,
                    Localized.titleZoInseminationRegistry);
            }
        }

        /// <summary>
        /// The wait dialog is closed only after the manager call returns, then the success message
        /// is shown. Going back is left to the caller.
        /// </summary>
        protected virtual async Task SaveAsync()
        {
            await _manager.UpdateZoInseminationAsync(this);
            _dialog.HideWaitDialog();
            await _dialog.ShowAlertDialogAsync(Localized.msgZoInseminationUpdateSuccessful,
                Localized.titleZoInseminationRegistry);
        }

        protected virtual bool CanDeleteInsemination(object arg) => true;

        /// <summary>
        /// Calling DeleteAsync starts the delete before RunSafeAsync receives the task. The handler
        /// gets the title and wait texts for this operation.
        /// </summary>
        protected virtual Task OnDeleteInseminationAsync(object arg)
        {
            return _taskHandler.RunSafeAsync(DeleteAsync(), Localized.titleZoInseminationModification, Localized.msgWait);
        }

        /// <summary>
        /// The success message and going back happen only after the manager has deleted the record.
        /// A failure stops here and ends up in the returned task.
        /// </summary>
        private async Task DeleteAsync()
        {
            await _manager.DeleteZoInseminationAsync(this);
            await _dialog.ShowAlertDialogAsync(Localized.msgZoInseminationDeleteSuccessful,
                Localized.titleZoInseminationRegistry);
            await _navigator.GoBackAsync();
        }
    }
}
