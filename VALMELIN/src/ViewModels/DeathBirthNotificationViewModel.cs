/*
 * Drives a form that gathers the details of an animal birth that includes a time of death, and
 * sends them as one notification through the injected manager. InitializeAsync fills the fixed
 * picker lists and the defaults. Each Select command then opens a list picker, stores the chosen
 * IndexValue in a nullable field and raises the matching *Text property by name. Most changes end
 * in ValidateInputs, which refreshes the IsValid* flags and re-queries SendNotificationCommand,
 * whose CanSubmitNotification reads those flags. Mother ear tags and malformation types come from
 * web services under a wait dialog, and a successful submission maps the fields to
 * DeathBirthNotificationData and navigates back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.Extensions;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;

using VALMELIN.AnimalTracing;
using VALMELIN.CustomControls;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Navigation;
using VALMELIN.Utilities;

using Xamarin.Forms;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// View model behind the form. The private fields hold picker choices as nullable ints cast
    /// from enum values, and the IsValid* flags are the inputs of the submit rule.
    /// </summary>
    public class DeathBirthNotificationViewModel : ViewModelBase, IInitializableAsync
    {
        #region Attributes

        private readonly INamedNavigation _navigator;
        /// <summary>
        /// Supplies the comparison used to order mother ear tags in their picker.
        /// </summary>
        private readonly ICollectionSorter _sorter;
        private readonly ITVDBarcode _valmelinBarcode;
        private readonly IDialog _dialog;
        private readonly IAnimalListManager _animalListManager;
        private readonly IDeathBirthNotificationManager _manager;
        private readonly ILocaleManager _localeManager;
        /// <summary>
        /// When true, CanSubmitNotification does not require a father ear tag, and the tag is sent
        /// as an empty string.
        /// </summary>
        private bool _isFatherUnknownChecked;
        private bool _isValidBirthDate;
        private bool _isValidRace;
        private bool _isValidRaceColor;
        private bool _isValidGender;
        private bool _isValidMotherEarTagNumber;
        private bool _isValidGeneticMotherEarTagNumber;
        private bool _isValidFatherEarTagNumber;
        /// <summary>
        /// Each command is created lazily by its property on first read and cached in one of these
        /// fields.
        /// </summary>
        protected VALMELINAsyncCommand _sendNotificationCommand = null;
        protected VALMELINAsyncCommand _selectEarTagCommand = null;
        protected VALMELINAsyncCommand _selectMotherEarTagCommand = null;
        protected VALMELINAsyncCommand _selectRaceCommand = null;
        protected VALMELINAsyncCommand _selectRaceColorCommand = null;
        protected VALMELINAsyncCommand _selectBreedOrganisationCommand = null;
        protected VALMELINAsyncCommand _selectGenderCommand = null;
        protected VALMELINAsyncCommand _selectBirthProcessCommand = null;
        private string _timeOfDeathText;
        private VALMELINAsyncCommand _selectTimeOfDeathCommand;
        /// <summary>
        /// The enum default means "not chosen". CanSubmitNotification refuses it, and both
        /// InitializeAsync and a cancelled picker reset to it.
        /// </summary>
        private TimeOfDeathEnum _selectedTimeOfDeath;
        private string _malformationText;
        private VALMELINAsyncCommand _selectMalformationCommand;
        /// <summary>
        /// Key of the chosen malformation type as returned by the web service. Null means none, and
        /// on submit it is passed beside the notification data, not inside it.
        /// </summary>
        private int? _selectedDeformationType;

        /// <summary>
        /// Chosen breed as an int CattleRace value. Changing it clears _raceColor, because the
        /// colour list depends on the breed.
        /// </summary>
        private int? _race;
        private SimpleSelectableItemViewModel[] _raceArray;
        private int? _raceColor;
        /// <summary>
        /// UpdateRaceColorList rebuilds this each time a breed is picked, so it holds only the
        /// colours for the current breed.
        /// </summary>
        private SimpleSelectableItemViewModel[] _raceColorArray;

        private SimpleSelectableItemViewModel[] _genderArray;
        private int? _gender;

        /// <summary>
        /// Optional. When it is null, EvaluateBreedingOrganisation sends null.
        /// </summary>
        private CattleBreedingOrganisation? _breedingOrganisation;
        private SimpleSelectableItemViewModel[] _breedOrgArray;

        private int? _birthProcess;
        private SimpleSelectableItemViewModel[] _birthProcessArray;

        private string _motherEarTagNumber;
        private string _fatherEarTagNumber;
        private string _geneticMotherEarTagNumber;
        private bool _isMultipleBirth;
        /// <summary>
        /// InitializeAsync sets this to today. It is also sent to the mother ear tag lookup, so the
        /// mother candidates depend on it.
        /// </summary>
        private DateTime _birthDate;
        private DateTime? _inseminationDate;
        /// <summary>
        /// Kept as the entered text; ConvertStringBirthWeight parses it only at submit time.
        /// </summary>
        private string _birthWeight;
        #endregion

        #region Constructor
        public DeathBirthNotificationViewModel(
            INamedNavigation navigator,
            ICollectionSorter sorter,
            ITVDBarcode valmelinBarcode,
            IDialog dialog,
            IMessageHub messageHub,
            IAnimalListManager animalListManager,
            IDeathBirthNotificationManager manager,
            ILocaleManager localeManager,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper)
            : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            // messageHub and openAuthValidationUiHelper are only passed on to the base, so they
            // are checked here but not stored.
            if (messageHub == null)
                throw new ArgumentNullException("messageHub");

            if (openAuthValidationUiHelper == null)
                throw new ArgumentNullException("openAuthValidationUiHelper");

            // Each of these throws ArgumentNullException naming the parameter when it is null.
            _navigator = navigator ?? throw new ArgumentNullException("navigator");
            _sorter = sorter ?? throw new ArgumentNullException("sorter");
            _valmelinBarcode = valmelinBarcode ?? throw new ArgumentNullException("valmelinBarcode");
            _dialog = dialog ?? throw new ArgumentNullException("dialog");
            _animalListManager = animalListManager ?? throw new ArgumentNullException("animalListManager");
            _manager = manager;
            _localeManager = localeManager;
        }
        #endregion

        #region Properties.
        /// <summary>
        /// Display text for the chosen coat colour, looked up in _raceColorArray. It has no setter,
        /// so OnSelectRaceColorAsync and OnSelectRaceAsync raise its change by name.
        /// </summary>
        public string RaceColorText
        {
            get
            {
                if (_raceColor.HasValue)
                {
                    return GetTranslatedRaceColorText(_raceColor.Value);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Breed text comes from the same array the breed picker shows, so it equals the chosen
        /// item's MainText.
        /// </summary>
        public string RaceText
        {
            get
            {
                if (_race.HasValue)
                {
                    return GetTranslatedRaceText(_race.Value);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Casts the stored int back to Gender for display; it is empty until a sex is picked.
        /// </summary>
        public string GenderText
        {
            get
            {
                if (_gender.HasValue)
                {
                    return LocalizationUtil.GetGender((Gender)_gender.Value);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Looked up by IndexValue in _breedOrgArray; it is empty while nothing is chosen.
        /// </summary>
        public string BreedingOrganisationText
        {
            get
            {
                if (_breedingOrganisation.HasValue)
                {
                    return GetBreedOrganisationText((int)_breedingOrganisation.Value);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Casts the stored int back to BirthProcess. This field is optional, so empty is a valid
        /// state.
        /// </summary>
        public string BirthProcessText
        {
            get
            {
                if (_birthProcess.HasValue)
                {
                    return LocalizationUtil.GetBirthProcess((BirthProcess)_birthProcess.Value);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Only this class and derived classes may set it, normally from OnSelectMotherEarTagAsync.
        /// An unchanged value is ignored; otherwise validation runs before the change is raised.
        /// </summary>
        public virtual string MotherEarTagNumber
        {
            get
            {
                return _motherEarTagNumber;
            }
            protected set
            {
                if (value == _motherEarTagNumber)
                {
                    return;
                }

                _motherEarTagNumber = value;
                ValidateInputs();
                this.RaisePropertyChanged("MotherEarTagNumber");
            }
        }

        /// <summary>
        /// Each real change re-runs ValidateInputs, which also re-queries the send command.
        /// </summary>
        public string FatherEarTagNumber
        {
            get
            {
                return _fatherEarTagNumber;
            }
            set
            {
                if (value == _fatherEarTagNumber)
                {
                    return;
                }

                _fatherEarTagNumber = value;
                this.RaisePropertyChanged("FatherEarTagNumber");
                ValidateInputs();
            }
        }

        /// <summary>
        /// Not validated on change. At submit it is sent only if IsValidGeneticMotherEartagFormat
        /// accepts it; otherwise null is sent.
        /// </summary>
        public string GeneticMotherEarTagNumber
        {
            get
            {
                return _geneticMotherEarTagNumber;
            }
            set
            {
                if (value == _geneticMotherEarTagNumber)
                {
                    return;
                }

                _geneticMotherEarTagNumber = value;
                this.RaisePropertyChanged("GeneticMotherEarTagNumber");
            }
        }

        /// <summary>
        /// Sent as is at submit; no validation depends on it.
        /// </summary>
        public bool IsMultipleBirth
        {
            get
            {
                return _isMultipleBirth;
            }
            set
            {
                if (value == _isMultipleBirth)
                {
                    return;
                }

                _isMultipleBirth = value;
                this.RaisePropertyChanged("IsMultipleBirth");
            }
        }

        /// <summary>
        /// Any new value re-runs ValidateBirthDate through ValidateInputs, so a date after today
        /// disables sending.
        /// </summary>
        public virtual DateTime BirthDate
        {
            get
            {
                return _birthDate;
            }
            set
            {
                if (value == _birthDate)
                {
                    return;
                }

                _birthDate = value;
                this.RaisePropertyChanged("BirthDate");
                ValidateInputs();
            }
        }

        /// <summary>
        /// OnSelectTimeOfBirthAsync normally writes the backing field directly and then raises this
        /// property by name.
        /// </summary>
        public virtual string TimeOfDeathText
        {
            get
            {
                return _timeOfDeathText;
            }
            set
            {
                if (_timeOfDeathText == value)
                {
                    return;
                }

                _timeOfDeathText = value;
                this.RaisePropertyChanged("TimeOfDeathText");
            }
        }

        /// <summary>
        /// Optional and sent as is; null means no date.
        /// </summary>
        public DateTime? InseminationDate
        {
            get
            {
                return _inseminationDate;
            }
            set
            {
                if (value == _inseminationDate)
                    return;

                _inseminationDate = value;
                this.RaisePropertyChanged("InseminationDate");
            }
        }

        /// <summary>
        /// Free text that is not checked when it changes, only when it is converted at submit.
        /// </summary>
        public string BirthWeight
        {
            get
            {
                return _birthWeight;
            }
            set
            {
                if (value == _birthWeight)
                    return;

                _birthWeight = value;
                this.RaisePropertyChanged("BirthWeight");
            }
        }

        /// <summary>
        /// Ticking or unticking re-runs ValidateInputs, so the send command re-reads the father
        /// part of the submit rule.
        /// </summary>
        public virtual bool IsFatherUnknownChecked
        {
            get
            {
                return _isFatherUnknownChecked;
            }
            set
            {
                if (value == _isFatherUnknownChecked)
                {
                    return;
                }

                _isFatherUnknownChecked = value;
                this.RaisePropertyChanged("IsFatherUnknownChecked");
                ValidateInputs();
            }
        }

        /// <summary>
        /// Like IsValidRace, IsValidRaceColor, IsValidGender and IsValidMotherEarTagNumber, this
        /// setter ignores an unchanged value, raises its own change, then re-queries the send
        /// command. A flag flip therefore enables or disables sending at once.
        /// </summary>
        public bool IsValidBirthDate
        {
            get
            {
                return _isValidBirthDate;
            }
            set
            {
                if (value == _isValidBirthDate)
                {
                    return;
                }

                _isValidBirthDate = value;
                this.RaisePropertyChanged("IsValidBirthDate");
                _sendNotificationCommand.RaiseCanExecuteChanged();
            }
        }


        public bool IsValidRace
        {
            get
            {
                return _isValidRace;
            }
            set
            {
                if (value == _isValidRace)
                {
                    return;
                }

                _isValidRace = value;
                this.RaisePropertyChanged("IsValidRace");
                _sendNotificationCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsValidRaceColor
        {
            get
            {
                return _isValidRaceColor;
            }
            set
            {
                if (value == _isValidRaceColor)
                {
                    return;
                }

                _isValidRaceColor = value;
                this.RaisePropertyChanged("IsValidRaceColor");
                _sendNotificationCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsValidGender
        {
            get
            {
                return _isValidGender;
            }
            set
            {
                if (value == _isValidGender)
                {
                    return;
                }

                _isValidGender = value;
                this.RaisePropertyChanged("IsValidGender");
                _sendNotificationCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsValidMotherEarTagNumber
        {
            get
            {
                return _isValidMotherEarTagNumber;
            }
            set
            {
                if (value == _isValidMotherEarTagNumber)
                {
                    return;
                }

                _isValidMotherEarTagNumber = value;
                this.RaisePropertyChanged("IsValidMotherEarTagNumber");
                _sendNotificationCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Computed on every read, so the upper bound follows the device date; it matches the rule
        /// in ValidateBirthDate.
        /// </summary>
        public DateTime MaxBirthDate
        {
            get
            {
                return DateTime.Today;
            }
        }

        /// <summary>
        /// Fixed lower bound of 1 January 1980, exposed for binding; ValidateBirthDate does not
        /// compare against it.
        /// </summary>
        public DateTime MinBirthDate
        {
            get
            {
                return new DateTime(1980, 01, 01);
            }
        }

        public DateTime MaxInseminationDate
        {
            get
            {
                return DateTime.Today;
            }
        }

        /// <summary>
        /// Same fixed bounds as the birth date, applied to the optional insemination date.
        /// </summary>
        public DateTime MinInseminationDate
        {
            get
            {
                return new DateTime(1980, 01, 01);
            }
        }

        /// <summary>
        /// Unlike the four flags above, this setter does not re-query the send command.
        /// </summary>
        public bool IsValidGeneticMotherEarTagNumber
        {
            get
            {
                return _isValidGeneticMotherEarTagNumber;
            }
            set
            {
                if (value == _isValidGeneticMotherEarTagNumber)
                {
                    return;
                }

                _isValidGeneticMotherEarTagNumber = value;
                this.RaisePropertyChanged("IsValidGeneticMotherEarTagNumber");
            }
        }

        /// <summary>
        /// CanSubmitNotification reads this flag as the alternative to IsFatherUnknownChecked, but
        /// this setter does not re-query the send command itself.
        /// </summary>
        public bool IsValidFatherEarTagNumber
        {
            get
            {
                return _isValidFatherEarTagNumber;
            }
            set
            {
                if (value == _isValidFatherEarTagNumber)
                {
                    return;
                }

                _isValidFatherEarTagNumber = value;
                this.RaisePropertyChanged("IsValidFatherEarTagNumber");
            }
        }

        /// <summary>
        /// Exposes the injected barcode reader to the view.
        /// </summary>
        public ITVDBarcode BarcodeReader
        {
            get
            {
                return _valmelinBarcode;
            }
        }

        /// <summary>
        /// CanExecute is CanSubmitNotification. The IsValid* setters and ValidateInputs call
        /// RaiseCanExecuteChanged on this cached instance.
        /// </summary>
        public ICommand SendNotificationCommand
        {
            get
            {
                return _sendNotificationCommand ?? (_sendNotificationCommand = new VALMELINAsyncCommand(SubmitNotificationAsync, CanSubmitNotification, _dialog));
            }
        }

        /// <summary>
        /// The picker commands can always execute; their handlers decide what to do, e.g. the race
        /// colour handler returns early when no breed is set.
        /// </summary>
        public ICommand SelectMotherEarTagCommand
        {
            get
            {
                return _selectMotherEarTagCommand ?? (_selectMotherEarTagCommand = new VALMELINAsyncCommand(OnSelectMotherEarTagAsync, o => true, _dialog));
            }
        }

        public ICommand SelectRaceCommand
        {
            get
            {
                return _selectRaceCommand ?? (_selectRaceCommand = new VALMELINAsyncCommand(OnSelectRaceAsync, o => true, _dialog));
            }
        }

        public ICommand SelectRaceColorCommand
        {
            get
            {
                return _selectRaceColorCommand ?? (_selectRaceColorCommand = new VALMELINAsyncCommand(OnSelectRaceColorAsync, o => true, _dialog));
            }
        }

        public ICommand SelectBreedOrganisationCommand
        {
            get
            {
                return _selectBreedOrganisationCommand ?? (_selectBreedOrganisationCommand = new VALMELINAsyncCommand(OnSelectBreedOrganisationAsync, o => true, _dialog));
            }
        }

        public ICommand SelectGenderCommand
        {
            get
            {
                return _selectGenderCommand ?? (_selectGenderCommand = new VALMELINAsyncCommand(OnSelectGenderAsync, o => true, _dialog));
            }
        }

        public ICommand SelectBirthProcessCommand
        {
            get
            {
                return _selectBirthProcessCommand ?? (_selectBirthProcessCommand = new VALMELINAsyncCommand(OnSelectBirthProcessAsync, o => true, _dialog));
            }
        }
        /// <summary>
        /// Opens the time-of-death picker through OnSelectTimeOfBirthAsync.
        /// </summary>
        public ICommand SelectTimeOfDeathCommand
        {
            get
            {
                return _selectTimeOfDeathCommand ?? (_selectTimeOfDeathCommand = new VALMELINAsyncCommand(OnSelectTimeOfBirthAsync, o => true, _dialog));
            }
        }

        /// <summary>
        /// OnSelectMalformationAsync writes the backing field directly and then raises this
        /// property by name.
        /// </summary>
        public string MalformationText
        {
            get
            {
                return _malformationText;
            }
            set
            {
                if (_malformationText == value)
                {
                    return;
                }

                _malformationText = value;
                this.RaisePropertyChanged("MalformationText");
            }
        }

        /// <summary>
        /// Read-only; only OnSelectMalformationAsync changes it.
        /// </summary>
        public int? SelectedDeformationType
        {
            get
            {
                return _selectedDeformationType;
            }
        }

        /// <summary>
        /// CanSelectMalformation is virtual and returns true here, so only derived classes can
        /// restrict this command.
        /// </summary>
        public ICommand SelectMalformationCommand
        {
            get
            {
                return _selectMalformationCommand ?? (_selectMalformationCommand =
                        new VALMELINAsyncCommand(OnSelectMalformationAsync, CanSelectMalformation, _dialog));
            }
        }
        #endregion

        #region Methods

        #region click events

        /// <summary>
        /// Loads the mother candidates valid for the current birth date from the web service, then
        /// lets the user pick one. Cancelling the picker sets the tag to an empty string, not null,
        /// which ValidateMotherEarTagNumber counts as missing.
        /// </summary>
        protected virtual async Task OnSelectMotherEarTagAsync(object obj)
        {
            try
            {
                // ShowWaitDialog hides any open wait dialog first, so a single dialog covers the
                // load.
                ShowWaitDialog();

                // Candidates are requested for the current birth date.
                var earTagList = await OnAccessingWebserviceAsync(
                    () => _animalListManager.GetMotherEarTagNumbersAsync(_birthDate));

                HideWaitDialog();
                // A null list ends the command without a message; the finally block still hides
                // the wait dialog.
                if (earTagList == null)
                {
                    return;
                }

                // Sorted with the sorter's main-number comparison before display.
                var earTagNumberList = earTagList.ToList().GetSortedCollection(_sorter.MainNumberComparison);
                var ctr = 0;
                // The query is not materialised, so IndexValue numbers 0, 1, 2 and so on are
                // assigned in sorted order as the picker enumerates it. The current mother's tag
                // starts selected.
                var selectableItems = earTagNumberList.Select(earTag => new SimpleSelectableItemViewModel
                {
                    MainText = earTag.EarTagNumber,
                    DetailText = earTag.Name,
                    IsSelected = MotherEarTagNumber == earTag.EarTagNumber,
                    IndexValue = ctr++
                });
                // The picker returns the chosen item, or null when the user leaves without
                // choosing.
                var result = await _navigator.LetUserPickSingleAsync(
                    PageNames.ListPicker,
                    selectableItems,
                    new DataTemplate(typeof(SingleSelectWithDetailViewCell)),
                    Localized.titleEarTagNumberMotherPickerHead);

                // Assigning through the property runs validation and raises MotherEarTagNumber.
                MotherEarTagNumber = result != null ? result.MainText : string.Empty;
            }
            catch (DomainException de)
            {
                // Domain errors show their own message and short description; any other error
                // shows a generic unknown-error alert.
                await _dialog.ShowAlertDialogAsync(de.Message, de.ShortDescription);
            }
            catch (Exception)
            {
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.msgCattleStatusRequestErrorTitle);
            }
            finally
            {
                _dialog.HideWaitDialog();
            }
        }

        protected virtual async Task OnSelectBirthProcessAsync(object arg)
        {
            // Uses the array built by InitializeBirthProcessList, which marks the current choice
            // at build time.
            var result = await _navigator.LetUserPickSingleAsync(
                PageNames.ListPicker,
                _birthProcessArray,
                new DataTemplate(typeof(SingleSelectWithDetailViewCell)),
                Localized.titleBirthProcessPickerHead);

            // Cancelling clears the choice. Birth process is optional at submit, but the text and
            // the send command are still refreshed.
            _birthProcess = result?.IndexValue;

            RaisePropertyChanged("BirthProcessText");
            ValidateInputs();
        }

        protected virtual async Task OnSelectBreedOrganisationAsync(object parameter)
        {
            var result = await _navigator.LetUserPickSingleAsync(
                PageNames.ListPicker,
                _breedOrgArray,
                new DataTemplate(typeof(SingleSelectWithDetailViewCell)),
                Localized.titleBreedingOrganisationPickerHead);

            // Casts the picker's IndexValue back to the enum, and cancelling clears it.
            // ValidateInputs is not called because the organisation is not part of the submit
            // rule.
            _breedingOrganisation = result != null ? (CattleBreedingOrganisation?)result.IndexValue : null;
            RaisePropertyChanged("BreedingOrganisationText");
        }

        protected virtual async Task OnSelectGenderAsync(object arg)
        {
            var result = await _navigator.LetUserPickSingleAsync(
                PageNames.ListPicker,
                _genderArray,
                new DataTemplate(typeof(SingleSelectWithDetailViewCell)),
                Localized.titleGenderPickerHead);

            // Cancelling leaves the sex unset, which turns IsValidGender false.
            _gender = result?.IndexValue;

            RaisePropertyChanged("GenderText");
            ValidateInputs();
        }

        protected virtual async Task OnSelectRaceColorAsync(object parameter)
        {
            // The colour list is built only after a breed is picked, so without a breed the
            // command does nothing.
            if (!_race.HasValue)
            {
                return;
            }

            var result = await _navigator.LetUserPickSingleAsync(
                PageNames.ListPicker,
                _raceColorArray,
                new DataTemplate(typeof (SingleSelectWithDetailViewCell)),
                Localized.titleRaceColorPickerHead);

            _raceColor = result?.IndexValue;

            RaisePropertyChanged("RaceColorText");
            ValidateInputs();
        }

        /// <summary>
        /// Maps the stored value to its display text. It returns empty when the list has no items,
        /// and null through FirstOrDefault when no item has that IndexValue.
        /// </summary>
        private string GetBreedOrganisationText(int breedOrgValue)
        {
            if (!_breedOrgArray.Any() || _raceArray == null)
            {
                return string.Empty;
            }
            return _breedOrgArray.Where(r => r.IndexValue == breedOrgValue)
                             .Select(s => s.MainText)
                             .FirstOrDefault();
        }

        /// <summary>
        /// Same lookup for colours: a stored 3 returns the MainText of the item whose IndexValue is
        /// 3, and a value with no item returns null.
        /// </summary>
        private string GetTranslatedRaceColorText(int raceColorValue)
        {
            if (!_raceColorArray.Any() || _raceColorArray == null)
            {
                return string.Empty;
            }

            return _raceColorArray
                .Where(r => r.IndexValue == raceColorValue)
                .Select(s => s.MainText)
                .FirstOrDefault();
        }

        /// <summary>
        /// Same lookup in the breed array built by InitializeRaceList.
        /// </summary>
        private string GetTranslatedRaceText(int raceValue)
        {
            if (!_raceArray.Any() || _raceArray == null)
            {
                return string.Empty;
            }

            return _raceArray
                .Where(r => r.IndexValue == raceValue)
                .Select(s => s.MainText)
                .FirstOrDefault();
        }

        private void HideWaitDialog()
        {
            _dialog.HideWaitDialog();
        }

        /// <summary>
        /// Used before each web request in this class. Because it hides first, it can be called
        /// whether or not a wait dialog is already open.
        /// </summary>
        private void ShowWaitDialog()
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.lblWait);
        }
        
        protected virtual bool CanSelectMalformation(object arg)
        {
            return true;
        }

        /// <summary>
        /// Loads the types (empty on failure) and builds picker items labelled in the current
        /// locale's language. It then stores the chosen key and text, or clears both on cancel.
        /// </summary>
        protected virtual async Task OnSelectMalformationAsync(object arg)
        {
            var deformationTypeList = await GetDeformationTypesAsync();
            // For example, a German culture yields "de", which is used as the key into each type's
            // TextDictionary.
            var language = _localeManager.GetAvailableLocale().Culture.TwoLetterISOLanguageName?.ToLower();
            var selectableItems = deformationTypeList
                        .Select(type => new SimpleSelectableItemViewModel
                        {
                            MainText = type.TextDictionary[language],
                            DetailText = string.Empty,
                            IndexValue = type.Key,
                            IsSelected = type.Key == _selectedDeformationType.GetValueOrDefault() &&
                                         _selectedDeformationType.HasValue
                        }).ToList();
            
                var result = await _navigator.LetUserPickSingleAsync(
                PageNames.ListPicker,
                selectableItems,
                new DataTemplate(typeof(SingleSelectWithDetailViewCell)),
                Localized.lblMalformation);

            // Both fields are reset first so a cancelled picker clears the previous malformation;
            // a picked item then overwrites them.
            _selectedDeformationType = default(int?);
            _malformationText = string.Empty;
            if (result != null)
            {
                _selectedDeformationType = result.IndexValue;
                _malformationText = result.MainText;
            }

            // Only MalformationText is raised; SelectedDeformationType raises no change of its
            // own.
            RaisePropertyChanged("MalformationText");
            ValidateInputs();
        }

        /// <summary>
        /// Starts from an empty list so that, when the request throws, the alert is shown and the
        /// caller still gets an empty sequence for its picker.
        /// </summary>
        private async Task<IEnumerable<DeformationType>> GetDeformationTypesAsync()
        {
            ShowWaitDialog();

            IEnumerable<DeformationType> deformationTypes = new List<DeformationType>();

            try
            {
                deformationTypes = await OnAccessingWebserviceAsync(() => _manager.GetDeformationTypesAsync());
            }
            catch (DomainException de)
            {
                // Each handler hides the wait dialog before its alert, and the HideWaitDialog
                // after the try runs on both paths.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(de.Message, de.ShortDescription);
            }
            catch (ResponseException re)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(re.Message, re.ShortDescription);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.msgNotificationResultTitle);
            }

            HideWaitDialog();
            return deformationTypes;
        }

        /// <summary>
        /// Recomputes the five required-field flags, then re-queries the send command. That
        /// re-query is also how CanSubmitNotification picks up the time-of-death and father
        /// conditions, which no flag here covers.
        /// </summary>
        protected virtual void ValidateInputs()
        {
            ValidateBirthDate();
            ValidateGender();
            ValidateMotherEarTagNumber();
            ValidateRace();
            ValidateRaceColor();
            // Null-conditional because the command exists only after SendNotificationCommand has
            // been read once.
            _sendNotificationCommand?.RaiseCanExecuteChanged();

        }

        private void ValidateBirthDate()
        {
            // Compares against midnight today, so a value for today passes only if its time part
            // is 00:00. Today at 00:00 passes, today at 10:00 and any later day fail.
            IsValidBirthDate = _birthDate <= DateTime.Today;
        }

        private void ValidateRace()
        {
            IsValidRace = _race.HasValue;
        }

        private void ValidateRaceColor()
        {
            IsValidRaceColor = _raceColor.HasValue;
        }

        private void ValidateGender()
        {
            IsValidGender = _gender.HasValue;
        }

        private void ValidateMotherEarTagNumber()
        {
            // Null and empty both count as missing; a tag made only of spaces passes.
            IsValidMotherEarTagNumber = !string.IsNullOrEmpty(_motherEarTagNumber);
        }

        /// <summary>
        /// A new breed clears the colour and rebuilds its list, because colours are per breed;
        /// cancelling clears both. Both texts are raised because each depends on the breed.
        /// </summary>
        protected virtual async Task OnSelectRaceAsync(object parameter)
        {
            var result = await _navigator.LetUserPickSingleAsync(
                PageNames.ListPicker,
                _raceArray,
                new DataTemplate(typeof(SingleSelectWithDetailViewCell)),
                Localized.titleRacePickerHead);

            if (result != null)
            {
                _race = result.IndexValue;
                _raceColor = null;
                UpdateRaceColorList(_race);
            }
            else
            {
                _race = null;
                _raceColor = null;
            }

            RaisePropertyChanged("RaceColorText");
            RaisePropertyChanged("RaceText");
            ValidateInputs();
        }

        private void UpdateRaceColorList(int? race)
        {
            if (!race.HasValue)
            {
                return;
            }

            // Colours come from the localized list for the chosen CattleRace. Each Item1 is cast
            // to int as IndexValue, and each Item2 becomes the item text.
            var raceColorList = LocalizationUtil.GetRaceColorList((CattleRace)race.Value);

            _raceColorArray = raceColorList.Select(e => new SimpleSelectableItemViewModel
            {
                MainText = e.Item2,
                IndexValue = (int)e.Item1,
                IsSelected = false
            }).ToArray();
        }

        /// <summary>
        /// Must run before the pickers or the *Text properties are used, since the item arrays are
        /// built here. Birth date is set through the field, so no validation runs and no change is
        /// raised. There is no await, so it completes synchronously.
        /// </summary>
        public virtual async Task InitializeAsync()
        {
            _birthDate = DateTime.Today;
            _inseminationDate = null;

            // Leaves time of death unchosen, which keeps sending disabled until the user picks
            // one.
            _selectedTimeOfDeath = default(TimeOfDeathEnum);
            InitializeRaceList();
            InitializeBreedingOrganisationList();
            InitializeGenderList();
            InitializeBirthProcessList();

        }
        /// <summary>
        /// Each item takes Item2 as its text and Item1 cast to int as IndexValue, the value later
        /// stored in the matching field; the breeding organisation and gender lists below follow
        /// the same pattern.
        /// </summary>
        private void InitializeRaceList()
        {
            var raceList = LocalizationUtil.GetRaceList();

            _raceArray = raceList.Select(e => new SimpleSelectableItemViewModel
            {
                MainText = e.Item2,
                IndexValue = (int)e.Item1,
                IsSelected = false
            }).ToArray();
        }

        private void InitializeBreedingOrganisationList()
        {
            var breedingOrganisationList = LocalizationUtil.GetBreedingOrganisationList();

            _breedOrgArray = breedingOrganisationList.Select(e => new SimpleSelectableItemViewModel
            {
                MainText = e.Item2,
                IndexValue = (int)e.Item1,
                IsSelected = false
            }).ToArray();
        }

        private void InitializeGenderList()
        {
            var genders = LocalizationUtil.GetGenders();

            _genderArray = genders.Select(e => new SimpleSelectableItemViewModel
            {
                MainText = e.Item2,
                IndexValue = (int)e.Item1,
                IsSelected = false
            }).ToArray();
        }

        /// <summary>
        /// Lists every BirthProcess member in enum order, with text from LocalizationUtil, marking
        /// the current choice if there is one.
        /// </summary>
        private void InitializeBirthProcessList()
        {
            var birthProcesses = Enum.GetValues(typeof(BirthProcess))
                                     .Cast<BirthProcess>();
            _birthProcessArray = birthProcesses.Cast<BirthProcess>().Select(process => new SimpleSelectableItemViewModel
            {
                MainText = LocalizationUtil.GetBirthProcess(process),
                IndexValue = (int)process,
                IsSelected = _birthProcess.HasValue && _birthProcess == (int)process
            }).ToArray();
        }

        /// <summary>
        /// A pick that differs from the current value stores it with its text, and picking the
        /// current value changes nothing. Cancelling resets to the enum default and empty text,
        /// which disables sending. The default member is itself listed, so picking it also leaves
        /// sending disabled.
        /// </summary>
        protected virtual async Task OnSelectTimeOfBirthAsync(object arg)
        {
            var timeOfBirthSource = GetTimeOfBirthList();
            var result = await _navigator.LetUserPickSingleAsync(
                PageNames.ListPicker,
                timeOfBirthSource,
                new DataTemplate(typeof(SingleSelectWithDetailViewCell)),
                Localized.titleTimeOfBirthPickerHead);

            if (result != null)
            {
                if (_selectedTimeOfDeath != (TimeOfDeathEnum)result.IndexValue)
                {
                    _selectedTimeOfDeath = (TimeOfDeathEnum)result.IndexValue;
                    _timeOfDeathText = result.MainText;
                }
            }
            else
            {
                _selectedTimeOfDeath = default(TimeOfDeathEnum);
                _timeOfDeathText = string.Empty;
            }
            // ValidateInputs does not check time of death, but its re-query of the command makes
            // CanSubmitNotification see the new value.
            RaisePropertyChanged("TimeOfDeathText");
            ValidateInputs();
        }

        /// <summary>
        /// One item per TimeOfDeathEnum member, the default one included, with the current choice
        /// marked.
        /// </summary>
        private IEnumerable<SimpleSelectableItemViewModel> GetTimeOfBirthList()
        {
            return Enum.GetValues(typeof(TimeOfDeathEnum))
                .Cast<TimeOfDeathEnum>()
                .Select(itm => new SimpleSelectableItemViewModel
                {
                    IndexValue = (int)itm,
                    MainText = LocalizationUtil.GetTimeOfDeathTranslation(itm),
                    IsSelected = itm == _selectedTimeOfDeath,
                }).ToList();
        }

        /// <summary>
        /// The submit rule needs valid birth date, breed, coat colour, sex and mother ear tag, plus
        /// a time of death other than the enum default. It also needs either a valid father ear tag
        /// or the "father unknown" box ticked.
        /// </summary>
        protected virtual bool CanSubmitNotification(object obj)
        {
            // Reads backing fields only, so evaluating CanExecute has no side effects.
            return _isValidBirthDate && _isValidRace && _isValidRaceColor && _isValidGender && _isValidMotherEarTagNumber 
                && _selectedTimeOfDeath != default(TimeOfDeathEnum) && (_isValidFatherEarTagNumber || _isFatherUnknownChecked);
        }

        /// <summary>
        /// Builds the data object, then sends it under a wait dialog. On success it shows the
        /// returned text, goes back and hides the dialog. On failure it hides the dialog, shows the
        /// error and stays on the page.
        /// </summary>
        protected virtual async Task SubmitNotificationAsync(object obj)
        {
            var deathBirthData = new DeathBirthNotificationData
            {
                BirthDate = _birthDate,
                IsMultipleBirth = _isMultipleBirth
            };

            // CanSubmitNotification normally rules these cases out; if the method is reached
            // anyway, each check throws InvalidOperationException named after its field.
            if (_race == null)
                throw new InvalidOperationException("Race");
            deathBirthData.Race = _race.Value;

            if (_raceColor == null)
                throw new InvalidOperationException("RaceColor");
            deathBirthData.RaceColor = _raceColor.Value;

            if (_gender == null)
                throw new InvalidOperationException("Gender");
            deathBirthData.Gender = _gender.Value;

            deathBirthData.EarTagNumberMother = _motherEarTagNumber;
            deathBirthData.EarTagNumberFather = EvaluateFatherEarTagNumber();
            deathBirthData.BreedingOrganisation = EvaluateBreedingOrganisation();
            deathBirthData.BirthProcess = _birthProcess;
            // Called before the try block, so its DomainException for a non-numeric weight is not
            // handled by the catches below and leaves this method.
            deathBirthData.BirthWeight = ConvertStringBirthWeight();
            deathBirthData.InseminationDate = _inseminationDate;
            // For example, "AB 123" is sent as entered, while "AB123" or "AB  123" with two spaces
            // is replaced by null.
            deathBirthData.EarTagNumberGeneticMother = IsValidGeneticMotherEartagFormat(_geneticMotherEarTagNumber) ? _geneticMotherEarTagNumber : null;
            deathBirthData.TimeOfDeath = _selectedTimeOfDeath;

            try
            {
                ShowWaitDialog();

                // The deformation key travels beside the data object rather than inside it.
                var result = await SubmitDeathBirthNotificationAsync(deathBirthData, _selectedDeformationType);
                await _dialog.ShowAlertDialogAsync(result, Localized.titleDeathBirthNotification);
                // Back navigation runs before the wait dialog is hidden.
                await _navigator.GoBackAsync();

                HideWaitDialog();
            }
            catch (DomainException de)
            {
                // DomainException and ResponseException supply their own title; any other
                // exception shows its raw message under the notification title.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(de.Message, de.ShortDescription);
            }
            catch (ResponseException re)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(re.Message, re.ShortDescription);
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.titleDeathBirthNotification);
            }
        }

        /// <summary>
        /// Web call for the notification; its string result becomes the text of the success alert.
        /// </summary>
        private async Task<string> SubmitDeathBirthNotificationAsync(DeathBirthNotificationData deathBirthData, int? deformationKey)
        {
            return await OnAccessingWebserviceAsync(() => _manager.SubmitDeathBirthNotificationAsync(deathBirthData, deformationKey));
        }
        #endregion

        #region additional methods

        /// <summary>
        /// With the unknown box ticked, the typed tag is discarded and an empty string is sent;
        /// otherwise the tag goes out as typed, possibly null.
        /// </summary>
        protected virtual string EvaluateFatherEarTagNumber()
        {
            return _isFatherUnknownChecked ? string.Empty : _fatherEarTagNumber;
        }

        /// <summary>
        /// Null or empty gives null. Otherwise the text must parse as an int in the current
        /// culture: "38" gives 38, while "38.5" throws DomainException with the invalid-input
        /// title.
        /// </summary>
        protected virtual int? ConvertStringBirthWeight()
        {
            if (string.IsNullOrEmpty(_birthWeight))
            {
                return null;
            }

            int weight;
            if (!Int32.TryParse(_birthWeight, out weight))
            {
                throw new DomainException(Localized.msgTitleInvalidInput, Localized.msgValueMustBeInt);
            }

            return weight;
        }

        /// <summary>
        /// Converts the enum to its int value; null stays null.
        /// </summary>
        protected virtual int? EvaluateBreedingOrganisation()
        {
            if (_breedingOrganisation == null)
            {
                return null;
            }

            return (int?)_breedingOrganisation.Value;
        }
        
        /// <summary>
        /// Accepts exactly two non-blank parts separated by a single space. "AB 12" splits into
        /// "AB" and "12" and passes. "AB" gives one part, "AB 12 3" gives three, and "AB " or " 12"
        /// leave one part blank, so all of these fail.
        /// </summary>
        protected virtual bool IsValidGeneticMotherEartagFormat(string eartag)
        {
            var isValid = false;

            if (!string.IsNullOrEmpty(eartag) && !string.IsNullOrWhiteSpace(eartag))
            {
                // Splits on the space character only, so a tab does not separate parts and a
                // double space yields three parts.
                var earTagList = eartag.Split(' ');

                if (earTagList.Length == 2)
                {
                    var isSecondPartEmpty = (string.IsNullOrEmpty(earTagList[1]) || string.IsNullOrWhiteSpace(earTagList[1]));
                    isValid = (!string.IsNullOrEmpty(earTagList[0]) && !string.IsNullOrWhiteSpace(earTagList[0])) && !isSecondPartEmpty;
                }
            }

            return isValid;
        }
        #endregion
        #endregion
    }
}
