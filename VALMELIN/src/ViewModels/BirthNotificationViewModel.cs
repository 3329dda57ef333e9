/*
 * Collects the data for a birth notification, lets the user pick most values from single-selection
 * pickers, validates the required fields and submits the result through the birth notification
 * manager. Picker lists for race, gender, breeding organisation and birth process are built once
 * in the constructor. The race color list is rebuilt each time a different race is picked, so a
 * color can only be chosen after a race. Ear tags, mothers and deformation types are loaded on
 * demand through the animal list and deformation managers. Every change to a required field runs
 * ValidateInputs, which updates the IsValid* flags and requeries the send command, whose
 * CanSubmitNotification reads those flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Extensions;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Services;
using VALMELIN.Utilities;
using Xamarin.Forms;
using Taldara.Components.ComponentMessaging;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// Selections from pickers are kept as nullable ints holding enum values, and text inputs as
    /// strings, until SubmitNotificationAsync converts them into a BirthNotificationData.
    /// </summary>
    public class BirthNotificationViewModel : ViewModelBase
    {
        private readonly ICollectionSorter _sorter;
        private readonly IDialog _dialog;
        private readonly ILocaleManager _localeManager;
        private readonly ITVDBarcode _valmelinBarcode;
        private readonly INamedNavigation _navigator;
        private readonly IBirthNotificationManager _birthNotificationManager;
        private readonly IAnimalListManager _animalListManager;
        private readonly IDeformationManager _deformationManager;
        
        /// <summary>
        /// Holds a CattleRace value as int, or null while no race is picked; UpdateRaceColorList
        /// casts it back to CattleRace to load the matching colors.
        /// </summary>
        private int? _race;
        private SimpleSelectableItemViewModel[] _raceArray;

        /// <summary>
        /// Null until a color is picked; it is reset whenever the race changes, because the color
        /// list belongs to one race.
        /// </summary>
        private int? _raceColor;
        /// <summary>
        /// Stays null until the first race is picked, since only UpdateRaceColorList fills it.
        /// </summary>
        private SimpleSelectableItemViewModel[] _raceColorArray;

        private SimpleSelectableItemViewModel[] _genderArray;
        private int? _gender;

        private CattleBreedingOrganisation? _breedingOrganisation;
        private SimpleSelectableItemViewModel[] _breedOrgArray;

        private int? _birthProcess;
        private SimpleSelectableItemViewModel[] _birthProcessArray;

        private string _earTagNumber;
        private string _motherEarTagNumber;
        private string _name;
        private string _fatherEarTagNumber;
        private string _geneticMotherEarTagNumber;
        private bool _isCastrated;
        private bool _isPassportDesired;
        private bool _isMultipleBirth;
        private DateTime _birthDate;
        private DateTime? _inseminationDate;
        private string _birthWeight;

        /// <summary>
        /// When checked, this replaces the father ear tag validity in CanSubmitNotification and
        /// makes EvaluateFatherEarTagNumber send an empty father tag.
        /// </summary>
        private bool _isFatherUnknownChecked;

        /// <summary>
        /// CanSubmitNotification reads these backing fields directly rather than the properties.
        /// </summary>
        private bool _isValidEarTagNumber;
        private bool _isValidBirthDate;
        private bool _isValidRace;
        private bool _isValidRaceColor;
        private bool _isValidGender;
        private bool _isValidMotherEarTagNumber;
        private bool _isValidGeneticMotherEarTagNumber;
        private bool _isValidFatherEarTagNumber;
        private string _malformationText;
        /// <summary>
        /// Key of the chosen deformation type; it is passed to the manager separately from
        /// BirthNotificationData when submitting.
        /// </summary>
        private int? _selectedDeformationType;

        /// <summary>
        /// Created lazily by the SendNotificationCommand getter, so it stays null until first read
        /// and every RaiseCanExecuteChanged call on it uses the null-conditional operator.
        /// </summary>
        protected VALMELINAsyncCommand _sendNotificationCommand;
        private VALMELINAsyncCommand _selectEarTagCommand;
        private VALMELINAsyncCommand _selectMotherEarTagCommand;
        private VALMELINAsyncCommand _selectRaceCommand;
        private VALMELINAsyncCommand _selectRaceColorCommand;
        private VALMELINAsyncCommand _selectBreedOrganisationCommand;
        private VALMELINAsyncCommand _selectGenderCommand;
        private VALMELINAsyncCommand _selectBirthProcessCommand;
        private VALMELINAsyncCommand _selectMalformationCommand;

        /// <summary>
        /// messageHub and openAuthValidationUiHelper are only null-checked here and passed on to
        /// the base class; the other dependencies are stored in fields.
        /// </summary>
        public BirthNotificationViewModel(IAnimalListManager animalListManager, IBirthNotificationManager birthNotificationManager, IDeformationManager deformationManager, INamedNavigation navigator, ICollectionSorter sorter, ITVDBarcode valmelinBarcode, IDialog dialog, IMessageHub messageHub, ILocaleManager localeManager, IOpenAuthValidationUiHelper openAuthValidationUiHelper) : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            if (messageHub == null)
            {
                throw new ArgumentNullException(nameof(messageHub));
            }

            if (openAuthValidationUiHelper == null)
            {
                throw new ArgumentNullException(nameof(openAuthValidationUiHelper));
            }

            _sorter = sorter ?? throw new ArgumentNullException(nameof(sorter));
            // The birth date starts as today, which passes ValidateBirthDate because that check
            // allows dates up to and including today.
            _birthDate = DateTime.Today;
            _inseminationDate = null;
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _localeManager = localeManager ?? throw new ArgumentNullException(nameof(localeManager));

            _valmelinBarcode = valmelinBarcode ?? throw new ArgumentNullException(nameof(valmelinBarcode));

            _animalListManager = animalListManager ?? throw new ArgumentNullException(nameof(animalListManager));
            _birthNotificationManager = birthNotificationManager ?? throw new ArgumentNullException(nameof(birthNotificationManager));
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _deformationManager = deformationManager ?? throw new ArgumentNullException(nameof(deformationManager));

            // The picker arrays must exist before any select command runs. The race color array is
            // not built here, because it depends on the race the user picks later.
            InitializeRaceList();
            InitializeBreedingOrganisationList();
            InitializeGenderList();
            InitializeBirthProcessList();

            // The ear tag and all other validity flags start false, so the send command stays
            // disabled until ValidateInputs has run with every required field filled.
            _isValidEarTagNumber = false;

            // Every Select* method opens its list through this picker, and
            // OnSelectMalformationAsync uses the language code retriever to choose the deformation
            // text.
            SingleSelectionPicker = SingleSelectionPickerFactory.CreateSingleSelectionPicker(_navigator);
            LanguageCodeRetriever = LocaleLanguageCodeFactory.CreateLanguageCodeRetriever(_localeManager);
        }

        /// <summary>
        /// Looks the localized name up in _raceArray by its int value; it is empty when no race is
        /// selected.
        /// </summary>
        public string RaceText => _race == null ? string.Empty : GetTranslatedRaceText((int)_race);

        private void InitializeRaceList()
        {
            var raceList = LocalizationUtil.GetRaceList();
            // Each tuple from LocalizationUtil pairs an enum value (Item1) with its localized text
            // (Item2); the enum value becomes IndexValue so a picked item maps back to the enum.
            _raceArray = raceList.Select(e => new SimpleSelectableItemViewModel
            {
                MainText = e.Item2,
                IndexValue = (int)e.Item1,
                IsSelected = false
            })
            .ToArray();
        }

        private string GetTranslatedRaceText(int raceValue)
        {
            // FirstOrDefault yields null when no entry has that value, so callers can get null as
            // well as an empty string.
            return _raceArray == null || _raceArray.Length == 0
                ? string.Empty
                : _raceArray.Where(r => r.IndexValue == raceValue)
                    .Select(s => s.MainText)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Picking a different race resets the color. Cancelling the picker (null result) clears
        /// both race and color and revalidates.
        /// </summary>
        protected virtual async Task OnSelectRaceAsync(object parameter)
        {
            var race = await SingleSelectionPicker.LetUserPickSingleAsync(_raceArray, Localized.titleRacePickerHead);
            if (race != null)
            {
                // Re-picking the same race keeps the current color, because its color list would
                // be identical.
                if (_race != race.IndexValue)
                {
                    _race = race.IndexValue;

                    RaisePropertyChanged(nameof(RaceText));

                    // The color is cleared before the list is rebuilt, so RaceColorText is empty
                    // until the user picks a color from the new list.
                    _raceColor = null;
                    UpdateRaceColorList(_race);

                    RaisePropertyChanged(nameof(RaceColorText));

                    ValidateInputs();
                }
            }
            else
            {
                // The old _raceColorArray is left in place, but with _race null
                // OnSelectRaceColorAsync does nothing, so that stale list is never shown.
                _race = null;
                RaisePropertyChanged(nameof(RaceText));

                _raceColor = null;
                RaisePropertyChanged(nameof(RaceColorText));

                ValidateInputs();
            }
        }

        public string RaceColorText => _raceColor == null ? string.Empty : GetTranslatedRaceColorText((int)_raceColor);

        /// <summary>
        /// A null race returns early and leaves the existing color array unchanged.
        /// </summary>
        private void UpdateRaceColorList(int? race)
        {
            if (race == null)
            {
                return;
            }

            var raceColorList = LocalizationUtil.GetRaceColorList((CattleRace)race);
            _raceColorArray = raceColorList.Select(e => new SimpleSelectableItemViewModel
            {
                MainText = e.Item2,
                IndexValue = (int)e.Item1,
                IsSelected = false
            })
            .ToArray();
        }

        private string GetTranslatedRaceColorText(int raceColorValue)
        {
            return _raceColorArray == null || !_raceColorArray.Any()
                ? string.Empty
                : _raceColorArray.Where(r => r.IndexValue == raceColorValue)
                    .Select(s => s.MainText).FirstOrDefault();
        }

        /// <summary>
        /// This does nothing while no race is selected. Cancelling the picker clears the color,
        /// which makes IsValidRaceColor false.
        /// </summary>
        protected virtual async Task OnSelectRaceColorAsync(object parameter)
        {
            if (_race != null)
            {
                var raceColors = await SingleSelectionPicker.LetUserPickSingleAsync(_raceColorArray, Localized.titleRaceColorPickerHead);
                _raceColor = raceColors != null ? raceColors.IndexValue : (int?)null;
                RaisePropertyChanged(nameof(RaceColorText));
                ValidateInputs();
            }
        }

        /// <summary>
        /// Gender text is translated directly from the enum value, not looked up in _genderArray.
        /// </summary>
        public string GenderText => _gender == null ? string.Empty : LocalizationUtil.GetGender((Gender)_gender);

        private void InitializeGenderList()
        {
            var raceList = LocalizationUtil.GetGenders();

            _genderArray = raceList.Select(e => new SimpleSelectableItemViewModel
            {
                MainText = e.Item2,
                IndexValue = (int)e.Item1,
                IsSelected = false
            })
            .ToArray();
        }

        /// <summary>
        /// A gender change also updates the castrated checkbox visibility, because that visibility
        /// depends on _gender.
        /// </summary>
        protected virtual async Task OnSelectGenderAsync(object arg)
        {
            var gender = await SingleSelectionPicker.LetUserPickSingleAsync(_genderArray, Localized.titleGenderPickerHead);
            _gender = gender != null ? gender.IndexValue : (int?)null;
            RaisePropertyChanged(nameof(GenderText));
            RaisePropertyChanged(nameof(IsCastratedCheckboxVisible));
            ValidateInputs();
        }

        /// <summary>
        /// The cast to int turns the stored enum into the IndexValue used by _breedOrgArray.
        /// </summary>
        public string BreedingOrganisationText => _breedingOrganisation == null ? string.Empty : GetBreedOrganisationText((int)_breedingOrganisation);

        private void InitializeBreedingOrganisationList()
        {
            var breedingOrganisationList = LocalizationUtil.GetBreedingOrganisationList();

            _breedOrgArray = breedingOrganisationList.Select(e => new SimpleSelectableItemViewModel
            {
                MainText = e.Item2,
                IndexValue = (int)e.Item1,
                IsSelected = false
            })
            .ToArray();
        }

        /// <summary>
        /// Looks up the picked organisation's text in _breedOrgArray; FirstOrDefault gives null
        /// when the value is not in the list.
        /// </summary>
        private string GetBreedOrganisationText(int breedOrgValue)
        {
            return _raceArray == null || !_breedOrgArray.Any()
                ? string.Empty
                : _breedOrgArray.Where(r => r.IndexValue == breedOrgValue)
                    .Select(s => s.MainText).FirstOrDefault();
        }

        /// <summary>
        /// The breeding organisation is optional and not part of ValidateInputs, so this method
        /// only refreshes the displayed text.
        /// </summary>
        protected virtual async Task OnSelectBreedOrganisationAsync(object parameter)
        {
            var breedingOrganisation = await SingleSelectionPicker.LetUserPickSingleAsync(_breedOrgArray, Localized.titleBreedingOrganisationPickerHead);
            _breedingOrganisation = breedingOrganisation != null ? (CattleBreedingOrganisation)breedingOrganisation.IndexValue : (CattleBreedingOrganisation?)null;
            RaisePropertyChanged(nameof(BreedingOrganisationText));
        }

        public string BirthProcessText => _birthProcess == null ? string.Empty : LocalizationUtil.GetBirthProcess((BirthProcess)_birthProcess);

        private void InitializeBirthProcessList()
        {
            // Unlike the other lists, this one is built from every BirthProcess enum value and
            // translated one by one.
            var birthProcessList = Enum.GetValues(typeof(BirthProcess)).Cast<BirthProcess>();
            _birthProcessArray = birthProcessList.Select(birthProcess => new SimpleSelectableItemViewModel
            {
                MainText = LocalizationUtil.GetBirthProcess(birthProcess),
                IndexValue = (int)birthProcess,
                IsSelected = _birthProcess != null && (int)_birthProcess == (int)birthProcess
            })
            .ToArray();
        }

        /// <summary>
        /// The birth process is optional, but ValidateInputs still runs so the send command is
        /// requeried.
        /// </summary>
        protected virtual async Task OnSelectBirthProcessAsync(object arg)
        {
            var selectedIndex = await SingleSelectionPicker.LetUserPickSingleAsync(_birthProcessArray, Localized.titleBirthProcessPickerHead);
            _birthProcess = selectedIndex != null ? selectedIndex.IndexValue : (int?)null;
            RaisePropertyChanged(nameof(BirthProcessText));
            ValidateInputs();
        }
        /// <summary>
        /// Setting a new value revalidates, so typing a tag or picking one updates
        /// IsValidEarTagNumber at once.
        /// </summary>
        public string EarTagNumber
        {
            get
            {
                return _earTagNumber;
            }
            set
            {
                if (value != _earTagNumber)
                {
                    _earTagNumber = value;
                    RaisePropertyChanged(nameof(EarTagNumber));
                    ValidateInputs();
                }
            }
        }

        /// <summary>
        /// Loads the farm's ear tags through the web service wrapper, removes duplicates and lets
        /// the user pick one. Any wait dialog already open is hidden before a new one is shown, and
        /// the finally block hides it again on every path, including errors.
        /// </summary>
        protected virtual async Task OnSelectEarTagAsync(object obj)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblWait);

                var animalList = await OnAccessingWebserviceAsync(() => _animalListManager.GetEarTagNumbersAsync(true));

                _dialog.HideWaitDialog();

                // ctr is captured by the lambda and numbers the items in the order ToList
                // evaluates them; three distinct tags get IndexValue 0, 1 and 2.
                var ctr = 0;
                var earTags = (animalList
                    ?.GroupBy(e => e.EarTagNumber)
                    .Select(eartagNumber => new SimpleSelectableItemViewModel
                    {
                        MainText = eartagNumber.Key,
                        IsSelected = EarTagNumber == eartagNumber.Key,
                        IndexValue = ctr++,
                    })
                    .ToList()) ?? new List<SimpleSelectableItemViewModel>();

                var earTag = await SingleSelectionPicker.LetUserPickSingleAsync(earTags, Localized.titleEarTagNumberPickerHead);

                // Cancelling the picker sets an empty tag, which makes IsValidEarTagNumber false
                // and disables sending.
                EarTagNumber = earTag != null ? earTag.MainText : string.Empty;
            }
            catch (global::Taldara.Components.Exceptions.DomainException ex)
            {
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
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

        /// <summary>
        /// The setter is protected, so in this class the mother tag is set only from the mother
        /// picker.
        /// </summary>
        public virtual string MotherEarTagNumber
        {
            get
            {
                return _motherEarTagNumber;
            }
            protected set
            {
                if (value != _motherEarTagNumber)
                {
                    _motherEarTagNumber = value;
                    ValidateInputs();
                    RaisePropertyChanged(nameof(MotherEarTagNumber));
                }
            }
        }

        /// <summary>
        /// Loads candidate mothers for the current birth date, sorts them by main number and shows
        /// each tag with the animal's name as detail text.
        /// </summary>
        protected virtual async Task OnSelectMotherEarTagAsync(object obj)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblWait);

                var animalList = await OnAccessingWebserviceAsync(() => _animalListManager.GetMotherEarTagNumbersAsync(_birthDate));

                _dialog.HideWaitDialog();
                // A null list returns without opening the picker and leaves the current mother
                // unchanged.
                if (animalList == null)
                {
                    return;
                }

                // The mothers are sorted with the sorter's main-number comparison.
                var earTagListSorted = animalList.ToList().GetSortedCollection(_sorter.MainNumberComparison);

                var ctr = 0;
                // This query is lazy; the single ToList call below enumerates it once, so ctr
                // numbers the items 0, 1, 2 in sorted order.
                var itemList = earTagListSorted.Select(earTag => new SimpleSelectableItemViewModel
                {
                    MainText = earTag.EarTagNumber,
                    DetailText = earTag.Name,
                    IsSelected = MotherEarTagNumber == earTag.EarTagNumber,
                    IndexValue = ctr++,
                });
                var selectedEarTag = await SingleSelectionPicker.LetUserPickSingleAsync(itemList.ToList(), Localized.titleEarTagNumberMotherPickerHead);

                // Cancelling clears the mother tag, which makes IsValidMotherEarTagNumber false.
                MotherEarTagNumber = selectedEarTag != null ? selectedEarTag.MainText : string.Empty;
            }
            catch (global::Taldara.Components.Exceptions.DomainException ex)
            {
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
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
        
        /// <summary>
        /// Assigned once in the constructor; being virtual, a subclass can return a different
        /// picker.
        /// </summary>
        public virtual ISingleSelectionPicker SingleSelectionPicker { get; }
        public virtual ILanguageCodeRetriever LanguageCodeRetriever { get; }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (value != _name)
                {
                    _name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }

        public string FatherEarTagNumber
        {
            get
            {
                return _fatherEarTagNumber;
            }
            set
            {
                if (value != _fatherEarTagNumber)
                {
                    _fatherEarTagNumber = value;
                    RaisePropertyChanged(nameof(FatherEarTagNumber));
                    ValidateInputs();
                }
            }
        }

        public string GeneticMotherEarTagNumber
        {
            get
            {
                return _geneticMotherEarTagNumber;
            }
            set
            {
                if (value != _geneticMotherEarTagNumber)
                {
                    _geneticMotherEarTagNumber = value;
                    RaisePropertyChanged(nameof(GeneticMotherEarTagNumber));
                }
            }
        }

        /// <summary>
        /// For a female calf the checkbox value is ignored when submitting; EvaluateIsCastrated
        /// always sends false for females.
        /// </summary>
        public bool IsCastrated
        {
            get
            {
                return _isCastrated;
            }
            set
            {
                if (value != _isCastrated)
                {
                    _isCastrated = value;
                    RaisePropertyChanged(nameof(IsCastrated));
                }
            }
        }

        public bool IsPassportDesired
        {
            get
            {
                return _isPassportDesired;
            }
            set
            {
                if (value != _isPassportDesired)
                {
                    _isPassportDesired = value;
                    RaisePropertyChanged(nameof(IsPassportDesired));
                }
            }
        }

        public bool IsMultipleBirth
        {
            get
            {
                return _isMultipleBirth;
            }
            set
            {
                if (value != _isMultipleBirth)
                {
                    _isMultipleBirth = value;
                    RaisePropertyChanged(nameof(IsMultipleBirth));
                }
            }
        }

        /// <summary>
        /// A new date revalidates. The mother list is loaded for whatever date is current when the
        /// mother picker opens.
        /// </summary>
        public virtual DateTime BirthDate
        {
            get
            {
                return _birthDate;
            }
            set
            {
                if (value != _birthDate)
                {
                    _birthDate = value;
                    RaisePropertyChanged(nameof(BirthDate));

                    ValidateInputs();
                }
            }
        }

        /// <summary>
        /// The insemination date is optional and not validated; it is sent as it stands, null
        /// included.
        /// </summary>
        public DateTime? InseminationDate
        {
            get
            {
                return _inseminationDate;
            }
            set
            {
                if (value != _inseminationDate)
                {
                    _inseminationDate = value;
                    RaisePropertyChanged(nameof(InseminationDate));
                }
            }
        }

        /// <summary>
        /// The weight is kept as entered text and only converted in ConvertStringBirthWeight during
        /// submission.
        /// </summary>
        public string BirthWeight
        {
            get
            {
                return _birthWeight;
            }
            set
            {
                if (value != _birthWeight)
                {
                    _birthWeight = value;
                    RaisePropertyChanged(nameof(BirthWeight));
                }
            }
        }

        /// <summary>
        /// Toggling revalidates so the send command reflects the father condition in
        /// CanSubmitNotification.
        /// </summary>
        public virtual bool IsFatherUnknownChecked
        {
            get
            {
                return _isFatherUnknownChecked;
            }
            set
            {
                if (value != _isFatherUnknownChecked)
                {
                    _isFatherUnknownChecked = value;
                    RaisePropertyChanged(nameof(IsFatherUnknownChecked));

                    ValidateInputs();
                }
            }
        }

        /// <summary>
        /// Each required-field flag raises CanExecuteChanged on the send command only when its
        /// value actually changes; ValidateInputs raises it once more at the end.
        /// </summary>
        public bool IsValidEarTagNumber
        {
            get
            {
                return _isValidEarTagNumber;
            }
            set
            {
                if (value != _isValidEarTagNumber)
                {
                    _isValidEarTagNumber = value;
                    RaisePropertyChanged(nameof(IsValidEarTagNumber));
                    _sendNotificationCommand?.RaiseCanExecuteChanged();
                }
            }
        }

        public bool IsValidBirthDate
        {
            get
            {
                return _isValidBirthDate;
            }
            set
            {
                if (value != _isValidBirthDate)
                {
                    _isValidBirthDate = value;
                    RaisePropertyChanged(nameof(IsValidBirthDate));
                    _sendNotificationCommand?.RaiseCanExecuteChanged();
                }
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
                if (value != _isValidRace)
                {
                    _isValidRace = value;
                    RaisePropertyChanged(nameof(IsValidRace));
                    _sendNotificationCommand?.RaiseCanExecuteChanged();
                }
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
                if (value != _isValidRaceColor)
                {
                    _isValidRaceColor = value;
                    RaisePropertyChanged(nameof(IsValidRaceColor));
                    _sendNotificationCommand?.RaiseCanExecuteChanged();
                }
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
                if (value != _isValidGender)
                {
                    _isValidGender = value;
                    RaisePropertyChanged(nameof(IsValidGender));
                    _sendNotificationCommand?.RaiseCanExecuteChanged();
                }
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
                if (value != _isValidMotherEarTagNumber)
                {
                    _isValidMotherEarTagNumber = value;
                    RaisePropertyChanged(nameof(IsValidMotherEarTagNumber));
                    _sendNotificationCommand?.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// The birth date picker allows dates up to today, matching the upper bound in
        /// ValidateBirthDate.
        /// </summary>
        public DateTime MaxBirthDate
        {
            get
            {
                return DateTime.Today;
            }
        }

        public DateTime MinBirthDate
        {
            get
            {
                return new DateTime(1980, 1, 1);
            }
        }

        /// <summary>
        /// The insemination date limits mirror the birth date limits.
        /// </summary>
        public DateTime MaxInseminationDate
        {
            get
            {
                return DateTime.Today;
            }
        }

        public DateTime MinInseminationDate
        {
            get
            {
                return new DateTime(1980, 1, 1);
            }
        }

        /// <summary>
        /// Unlike the required-field flags above, this setter and the father setter below do not
        /// requery the send command.
        /// </summary>
        public bool IsValidGeneticMotherEarTagNumber
        {
            get
            {
                return _isValidGeneticMotherEarTagNumber;
            }
            set
            {
                if (value != _isValidGeneticMotherEarTagNumber)
                {
                    _isValidGeneticMotherEarTagNumber = value;
                    RaisePropertyChanged(nameof(IsValidGeneticMotherEarTagNumber));
                }
            }
        }

        /// <summary>
        /// CanSubmitNotification accepts either this flag or IsFatherUnknownChecked for the father
        /// condition.
        /// </summary>
        public bool IsValidFatherEarTagNumber
        {
            get
            {
                return _isValidFatherEarTagNumber;
            }
            set
            {
                if (value != _isValidFatherEarTagNumber)
                {
                    _isValidFatherEarTagNumber = value;
                    RaisePropertyChanged(nameof(IsValidFatherEarTagNumber));
                }
            }
        }

        /// <summary>
        /// The checkbox shows for every gender other than Female, including when none is picked
        /// yet, since null is not equal to the Female value.
        /// </summary>
        public bool IsCastratedCheckboxVisible => _gender != (int)Gender.Female;

        public ITVDBarcode BarcodeReader => _valmelinBarcode;

        /// <summary>
        /// The equality check skips redundant change notifications; OnSelectMalformationAsync
        /// writes the backing field directly and raises the notification itself.
        /// </summary>
        public virtual string MalformationText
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
                RaisePropertyChanged(nameof(MalformationText));
            }
        }

        public int? SelectedDeformationType => _selectedDeformationType;

        /// <summary>
        /// Created on first read and reused afterwards; its can-execute delegate is
        /// CanSubmitNotification.
        /// </summary>
        public System.Windows.Input.ICommand SendNotificationCommand => _sendNotificationCommand ?? (_sendNotificationCommand = new VALMELINAsyncCommand(SubmitNotificationAsync,
            CanSubmitNotification, _dialog));

        /// <summary>
        /// The select commands can always run, except that the malformation command asks the
        /// overridable CanSelectMalformation.
        /// </summary>
        public System.Windows.Input.ICommand SelectEarTagCommand => _selectEarTagCommand ?? (_selectEarTagCommand = new VALMELINAsyncCommand(OnSelectEarTagAsync, o => true, _dialog));

        public System.Windows.Input.ICommand SelectMotherEarTagCommand => _selectMotherEarTagCommand ?? (_selectMotherEarTagCommand = new VALMELINAsyncCommand(OnSelectMotherEarTagAsync, o => true, _dialog));

        public System.Windows.Input.ICommand SelectRaceCommand => _selectRaceCommand ?? (_selectRaceCommand = new VALMELINAsyncCommand(OnSelectRaceAsync, o => true, _dialog));

        public System.Windows.Input.ICommand SelectRaceColorCommand => _selectRaceColorCommand ?? (_selectRaceColorCommand = new VALMELINAsyncCommand(OnSelectRaceColorAsync, o => true, _dialog));

        public System.Windows.Input.ICommand SelectBreedOrganisationCommand => _selectBreedOrganisationCommand ?? (_selectBreedOrganisationCommand = new VALMELINAsyncCommand(OnSelectBreedOrganisationAsync, o => true, _dialog));

        public System.Windows.Input.ICommand SelectGenderCommand => _selectGenderCommand ?? (_selectGenderCommand = new VALMELINAsyncCommand(OnSelectGenderAsync, o => true, _dialog));

        public System.Windows.Input.ICommand SelectBirthProcessCommand => _selectBirthProcessCommand ?? (_selectBirthProcessCommand = new VALMELINAsyncCommand(OnSelectBirthProcessAsync, o => true, _dialog));

        public System.Windows.Input.ICommand SelectMalformationCommand => _selectMalformationCommand ?? (_selectMalformationCommand = new VALMELINAsyncCommand(OnSelectMalformationAsync, CanSelectMalformation, _dialog));

        /// <summary>
        /// Recomputes all six required-field flags on every call, whichever field changed, then
        /// requeries the send command.
        /// </summary>
        private void ValidateInputs()
        {
            ValidateBirthDate();

            ValidateEarTagNumber();

            ValidateGender();

            ValidateMotherEarTagNumber();

            ValidateRace();

            ValidateRaceColor();

            _sendNotificationCommand?.RaiseCanExecuteChanged();
        }

        private void ValidateBirthDate()
        {
            // Only the upper bound is enforced here; the lower bound exists only as MinBirthDate
            // for the date picker.
            IsValidBirthDate = _birthDate <= DateTime.Today;
        }

        private void ValidateRace()
        {
            IsValidRace = _race != null;
        }

        private void ValidateRaceColor()
        {
            IsValidRaceColor = _raceColor != null;
        }

        private void ValidateGender()
        {
            IsValidGender = _gender != null;
        }

        private void ValidateEarTagNumber()
        {
            // IsNullOrWhiteSpace also covers the empty case, so a tag such as "  " is invalid.
            IsValidEarTagNumber = !string.IsNullOrEmpty(_earTagNumber) &&
                                  !string.IsNullOrWhiteSpace(_earTagNumber);
        }

        private void ValidateMotherEarTagNumber()
        {
            IsValidMotherEarTagNumber = !string.IsNullOrEmpty(_motherEarTagNumber) &&
                                        !string.IsNullOrWhiteSpace(_motherEarTagNumber);
        }

        protected virtual bool CanSelectMalformation(object arg)
        {
            return true;
        }

        /// <summary>
        /// Loads the deformation types, shows each one's text in the current language and stores
        /// the chosen key and text. If reading the text for that language throws, the general catch
        /// shows the unknown-error alert.
        /// </summary>
        protected virtual async Task OnSelectMalformationAsync(object arg)
        {
            try
            {
                ShowWaitDialog();
                
                var deformationTypes = await _deformationManager.GetDeformationTypesAsync();

                HideWaitDialog();

                var languageName = LanguageCodeRetriever.GetLanguageCodeOrDefault();

                var itemList = deformationTypes.Select(type => new SimpleSelectableItemViewModel
                {
                    MainText = type.TextDictionary[languageName],
                    DetailText = string.Empty,
                    IndexValue = type.Key,
                    IsSelected = type.Key == _selectedDeformationType
                }).ToList();

                var deformationType =
                    await SingleSelectionPicker.LetUserPickSingleAsync(itemList, Localized.lblMalformation);

                // Both values are reset before the result is applied, so cancelling the picker
                // clears any earlier malformation choice.
                _selectedDeformationType = null;
                _malformationText = string.Empty;

                if (deformationType != null)
                {
                    _selectedDeformationType = deformationType.IndexValue;
                    _malformationText = deformationType.MainText;
                }

                // The field was written directly, bypassing the setter, so the change is raised
                // here.
                RaisePropertyChanged(nameof(MalformationText));

                ValidateInputs();
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.msgNotificationResultTitle);
            }
            finally
            {
                HideWaitDialog();
            }
        }

        /// <summary>
        /// Sending needs every required flag to be true, plus either a valid father tag or the
        /// father-unknown box checked.
        /// </summary>
        protected virtual bool CanSubmitNotification(object obj)
        {
            return _isValidEarTagNumber && _isValidBirthDate && _isValidRace && _isValidRaceColor && _isValidGender &&
                   _isValidMotherEarTagNumber && (_isValidFatherEarTagNumber || _isFatherUnknownChecked);
        }

        /// <summary>
        /// Builds the notification from the current fields, submits it, shows the returned text and
        /// navigates back. Every failure hides the wait dialog and shows an alert, and the page
        /// stays open.
        /// </summary>
        protected virtual async Task SubmitNotificationAsync(object obj)
        {
            ShowWaitDialog();

            try
            {
                // The casts of _race, _raceColor and _gender rely on CanSubmitNotification having
                // ensured they are set; a null would throw InvalidOperationException and reach the
                // general catch.
                var birthNotificationData = new BirthNotificationData()
                {
                    EarTagNumber = _earTagNumber,
                    BirthDate = _birthDate,
                    IsMultipleBirth = _isMultipleBirth,
                    Race = (int)_race,
                    RaceColor = (int)_raceColor,
                    Gender = (int)_gender,
                    EarTagNumberMother = _motherEarTagNumber,
                    EarTagNumberFather = EvaluateFatherEarTagNumber(),
                    BreedingOrganisation = EvaluateBreedingOrganisation(),
                    Name = _name,
                    BirthProcess = _birthProcess,
                    BirthWeight = ConvertStringBirthWeight(),
                    IsCastrated = EvaluateIsCastrated(),
                    IsPassportDesired = _isPassportDesired,
                    InseminationDate = _inseminationDate,
                    EarTagNumberGeneticMother = IsValidGeneticMotherEartagFormat(_geneticMotherEarTagNumber)
                        ? _geneticMotherEarTagNumber
                        : null,
                };

                var deformationKey = _selectedDeformationType;
                // The deformation key is passed beside the notification data, not inside it.
                var notificationResult = await OnAccessingWebserviceAsync(() => _birthNotificationManager.SubmitBirthNotificationAsync(birthNotificationData, deformationKey));
                
                HideWaitDialog();

                // The manager's result string is shown as the alert message, and navigation back
                // happens only after the user closes it.
                await _dialog.ShowAlertDialogAsync(notificationResult, Localized.msgNotificationResultTitle);

                await _navigator.GoBackAsync();
            }
            catch (global::Taldara.Components.Exceptions.DomainException ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
            catch (VALMELIN.AnimalTracing.ResponseException ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, ex.ShortDescription);
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();
                // Any other exception shows its own message under the generic result title.
                await _dialog.ShowAlertDialogAsync(ex.Message, Localized.msgNotificationResultTitle);
            }
        }

        /// <summary>
        /// A checked father-unknown box sends an empty string, not null; otherwise the entered tag
        /// is sent unchanged.
        /// </summary>
        protected virtual string EvaluateFatherEarTagNumber()
        {
            return _isFatherUnknownChecked ? string.Empty : _fatherEarTagNumber;
        }

        private int? EvaluateBreedingOrganisation()
        {
            // Converts the stored enum to its int value, or keeps null when none was picked.
            return _breedingOrganisation != null ? (int)_breedingOrganisation : (int?)null;
        }

        /// <summary>
        /// With Female selected and IsCastrated true this returns false; for any other gender it
        /// returns the checkbox value.
        /// </summary>
        private bool EvaluateIsCastrated()
        {
            return _gender != (int)Gender.Female && _isCastrated;
        }

        /// <summary>
        /// Empty or null text gives null; "42" gives 42; "4.2" or "abc" throws a DomainException
        /// with a localized invalid-input message.
        /// </summary>
        private int? ConvertStringBirthWeight()
        {
            int birthweight;
            if (string.IsNullOrEmpty(_birthWeight))
            {
                return null;
            }
            else if (!int.TryParse(_birthWeight, out birthweight))
            {
                throw new DomainException(Localized.msgTitleInvalidInput, Localized.msgValueMustBeInt);
            }

            return birthweight;
        }

        /// <summary>
        /// Accepts only text that splits on single spaces into exactly two non-blank parts. "AB
        /// 123" passes; "AB123", " 123" (empty first part) and "AB  123" (a double space gives
        /// three parts) all fail.
        /// </summary>
        protected virtual bool IsValidGeneticMotherEartagFormat(string eartag)
        {
            var ret = false;

            if (!string.IsNullOrEmpty(eartag) && !string.IsNullOrWhiteSpace(eartag))
            {
                var geneticMother = eartag.Split(new char[] { ' ' });
                if (geneticMother.Length == 2)
                {
                    var isInvalidSpecies = string.IsNullOrEmpty(geneticMother[1]) || string.IsNullOrWhiteSpace(geneticMother[1]);

                    ret = !(string.IsNullOrEmpty(geneticMother[0]) || string.IsNullOrWhiteSpace(geneticMother[0])) &&
                        !isInvalidSpecies;
                }
            }


            return ret;
        }

        /// <summary>
        /// Shows the wait dialog with the localized wait label; HideWaitDialog below closes it.
        /// </summary>
        private void ShowWaitDialog()
        {
            _dialog.ShowWaitDialog(Localized.lblWait);
        }

        private void HideWaitDialog()
        {
            _dialog.HideWaitDialog();
        }
    }
}
