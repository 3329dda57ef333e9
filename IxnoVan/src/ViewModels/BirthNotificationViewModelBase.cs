/*
 * Backs a calf birth notification form. Each field is either typed in directly or filled by
 * awaiting one of the injected selection objects through a lazily created AsyncCommand. Each
 * handler then copies the selection's result and validity into this view model, raises change
 * notifications and asks the send command to re-query CanSubmitNotification. Submitting builds the
 * notification data from the current fields and selections. For breeding organisation members it
 * also builds an attributes request, then hands both, plus the selected malformation type, to the
 * submission service. Subclasses change behaviour by overriding the virtual properties and
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using VALMELIN;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using Xamarin.Essentials.Interfaces;
using Gender = VALMELIN.AnimalTracing.Gender;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// The Text properties read the selection objects on every get, so they only update in the view
    /// when a handler raises their change notification after a pick.
    /// </summary>
    public class BirthNotificationViewModelBase : ViewModelAbs, IDisposable
    {
        readonly IEarTagNumberSelection _earTagNumberSelection;
        readonly IRaceSelection _raceSelection;
        readonly IGenderSelection _genderSelection;
        readonly IMotherSelection _motherSelection;
        readonly IBreedingOrganizationSelection _breedingOrganizationSelection;
        readonly IBirthProcessSelection _birthProcessSelection;
        readonly IMalformationSelection _malformationSelection;
        readonly ITVDBarcode _valmelinBarcode;
        readonly IAppContext _appContext;
        readonly IManufacturerKeyProvider _manufacturerKeyProvider;
        readonly IAppInfo _appInfo;
        readonly IDeviceInfo _deviceInfo;
        readonly IBirthNotificationSubmission _birthNotificationSubmission;
        readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        /// <summary>
        /// The IsValid flags below are copied from the selection objects after each pick and read
        /// directly by CanSubmitNotification.
        /// </summary>
        bool _isValidEarTagNumber;
        AsyncCommand _selectEarTagCommand;
        DateTime _birthDate;
        bool _isValidBirthDate;
        bool _isMultipleBirth;
        bool _isValidRace;
        AsyncCommand _selectRaceCommand;
        bool _isValidRaceColor;
        AsyncCommand _selectRaceColorCommand;
        bool _isValidGender;
        AsyncCommand _selectGenderCommand;
        string _motherEarTagNumber;
        bool _isValidMotherEarTagNumber;
        AsyncCommand _selectMotherEarTagCommand;
        bool _isFatherUnknownChecked;
        string _fatherEarTagNumber;
        bool _isValidFatherEarTagNumber;
        AsyncCommand _selectBreedOrganisationCommand;
        string _name;
        AsyncCommand _selectBirthProcessCommand;
        string _birthWeight;
        bool _isValidBirthWeight;
        string _geneticMotherEarTagNumber;
        bool _isCastrated;
        bool _isPassportDesired;
        DateTime? _inseminationDate;
        bool _isValidGeneticMotherEarTagNumber;
        string _malformationText;
        AsyncCommand _selectMalformationCommand;
        AsyncCommand _sendNotificationCommand;
        string _homeFarm;
        AsyncCommand _selectHomeFarmCommand;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        string _earTagNumber = string.Empty;

        /// <summary>
        /// The selection objects are taken out of the bundle once here. The form starts with today
        /// as a valid birth date and the ear tag invalid, so sending stays disabled until the
        /// required picks are made.
        /// </summary>
        public BirthNotificationViewModelBase(ITVDBarcode valmelinBarcode, BirthNotificationSelectionModels selectionModels, IAppContext appContext,
            IManufacturerKeyProvider manufacturerKeyProvider, IAppInfo appInfo, IDeviceInfo deviceInfo, IBirthNotificationSubmission birthNotificationSubmission, ISinglePickerNavigationHandler singlePickerNavigationHandler)
        {
            _earTagNumberSelection = selectionModels.EarTagNumberSelection;
            _raceSelection = selectionModels.RaceSelection;
            _genderSelection = selectionModels.GenderSelection;
            _motherSelection = selectionModels.MotherSelection;
            _breedingOrganizationSelection = selectionModels.BreedingOrganizationSelection;
            _birthProcessSelection = selectionModels.BirthProcessSelection;
            _malformationSelection = selectionModels.MalformationSelection;
            _valmelinBarcode = valmelinBarcode;
            _appContext = appContext;
            _manufacturerKeyProvider = manufacturerKeyProvider;
            _appInfo = appInfo;
            _deviceInfo = deviceInfo;
            _birthNotificationSubmission = birthNotificationSubmission;
            _singlePickerNavigationHandler = singlePickerNavigationHandler;

            _birthDate = DateTime.Today;
            _isValidBirthDate = true;
            _inseminationDate = null;

            _isValidEarTagNumber = false;

            // Going through the BirthWeight setter instead of the field makes IsValidBirthWeight
            // get computed at start. The setter's equality check sees the null field against the
            // empty string, so it does not return early.
            SetVirtualValuesDefault();
        }

        /// <summary>
        /// Internal so the empty birth weight default can also be reapplied from inside the
        /// assembly, not only by the constructor.
        /// </summary>
        internal void SetVirtualValuesDefault()
        {
            BirthWeight = string.Empty;
        }

        public virtual ITVDBarcode BarcodeReader
        {
            get { return _valmelinBarcode; }
        }

        public virtual string EarTagNumber
        {
            get { return _earTagNumber; }

            set { Set(ref _earTagNumber, value); }
        }

        public virtual bool IsValidEarTagNumber
        {
            get { return _isValidEarTagNumber; }

            set { Set(ref _isValidEarTagNumber, value); }
        }

        public virtual ICommand SelectEarTagCommand
        {
            get
            {
                // Created on first read and reused afterwards; picking an ear tag is always
                // allowed.
                return _selectEarTagCommand ?? (_selectEarTagCommand = new AsyncCommand(OnSelectEarTagAsync, (_) => true));
            }
        }

        /// <summary>
        /// The validity flag is read from the selection only after the await, so it reflects the
        /// pick just made.
        /// </summary>
        protected virtual async Task OnSelectEarTagAsync(object obj)
        {
            EarTagNumber = (await _earTagNumberSelection.SelectEarTagNumberAsync()).SelectedEarTagNumber;
            IsValidEarTagNumber = _earTagNumberSelection.IsValidEarTagNumber;
            // The send command field stays null until SendNotificationCommand is first read;
            // before that no command exists whose CanExecute could be stale, so the call is
            // skipped.
            _sendNotificationCommand?.RaiseCanExecuteChanged();
            RaisePropertyChanged(nameof(EarTagNumber));
        }

        public virtual DateTime BirthDate
        {
            get { return _birthDate; }
            set
            {
                // Returning early on an unchanged date avoids raising notifications and
                // re-evaluating the send command for nothing.
                if (value == _birthDate) return;
                _birthDate = value;
                RaisePropertyChanged(nameof(BirthDate));
                // Today itself passes (Today <= Today), while tomorrow marks the field invalid and
                // blocks sending.
                IsValidBirthDate = _birthDate <= DateTime.Today;
                _sendNotificationCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Same upper bound that IsValidBirthDate checks, so the picker and the validity rule
        /// agree.
        /// </summary>
        public virtual DateTime MaxBirthDate
        {
            get { return DateTime.Today; }
        }

        /// <summary>
        /// Fixed lower bound for the date picker only; IsValidBirthDate does not check it.
        /// </summary>
        public virtual DateTime MinBirthDate
        {
            get { return new DateTime(1980, 1, 1); }
        }

        public virtual bool IsValidBirthDate
        {
            get { return _isValidBirthDate; }
            set { Set(ref _isValidBirthDate, value); }
        }

        public virtual bool IsMultipleBirth
        {
            get { return _isMultipleBirth; }
            set { Set(ref _isMultipleBirth, value); }
        }

        public virtual string RaceText
        {
            get
            {
                // Returns empty while the selection reports no valid race, so the view shows a
                // blank rather than a name.
                if (!_raceSelection.IsValidRace) return string.Empty;
                return _raceSelection.SelectedName;
            }
        }

        public virtual bool IsValidRace
        {
            get { return _isValidRace; }
            set { Set(ref _isValidRace, value); }
        }

        public virtual ICommand SelectRaceCommand
        {
            get { return _selectRaceCommand ?? (_selectRaceCommand = new AsyncCommand(OnSelectRaceAsync, (_) => true)); }
        }

        /// <summary>
        /// RaceColorText is raised too, because it reads the same selection object, whose colour
        /// state a race pick may change.
        /// </summary>
        protected virtual async Task OnSelectRaceAsync(object parameter)
        {
            await _raceSelection.SelectRaceAsync();
            RaisePropertyChanged(nameof(RaceText));
            RaisePropertyChanged(nameof(RaceColorText));
            IsValidRace = _raceSelection.IsValidRace;
            _sendNotificationCommand?.RaiseCanExecuteChanged();
        }

        public virtual string RaceColorText
        {
            get
            {
                if (!_raceSelection.IsValidRaceColor) return string.Empty;
                return _raceSelection.SelectedColorName;
            }
        }

        public virtual bool IsValidRaceColor
        {
            get { return _isValidRaceColor; }
            set { Set(ref _isValidRaceColor, value); }
        }

        public virtual ICommand SelectRaceColorCommand
        {
            get { return _selectRaceColorCommand ?? (_selectRaceColorCommand = new AsyncCommand(OnSelectRaceColorAsync, (_) => true)); }
        }

        protected virtual async Task OnSelectRaceColorAsync(object parameter)
        {
            await _raceSelection.SelectRaceColorAsync();
            RaisePropertyChanged(nameof(RaceColorText));
            IsValidRaceColor = _raceSelection.IsValidRaceColor;
            _sendNotificationCommand?.RaiseCanExecuteChanged();
        }

        public virtual string GenderText
        {
            get
            {
                if (!_genderSelection.IsValidGender) return string.Empty;
                return _genderSelection.SelectedGenderName;
            }
        }

        public virtual bool IsValidGender
        {
            get { return _isValidGender; }
            set { Set(ref _isValidGender, value); }
        }

        /// <summary>
        /// Only a selected Male hides the checkbox; with no gender picked yet, SelectedGender !=
        /// Male holds and the box shows.
        /// </summary>
        public virtual bool IsCastratedCheckboxVisible
        {
            get
            {
                return _genderSelection.SelectedGender != Gender.Male;
            }
        }

        public virtual ICommand SelectGenderCommand
        {
            get { return _selectGenderCommand ?? (_selectGenderCommand = new AsyncCommand(OnSelectGenderAsync, (_) => true)); }
        }

        protected virtual async Task OnSelectGenderAsync(object arg)
        {
            await _genderSelection.SelectGenderAsync();
            RaisePropertyChanged(nameof(GenderText));
            // Visibility depends on the gender just picked, so it is re-raised along with the
            // text.
            RaisePropertyChanged(nameof(IsCastratedCheckboxVisible));
            IsValidGender = _genderSelection.IsValidGender;
            _sendNotificationCommand?.RaiseCanExecuteChanged();
        }

        public virtual string MotherEarTagNumber
        {
            get { return _motherEarTagNumber; }

            set { Set(ref _motherEarTagNumber, value); }
        }

        public virtual bool IsValidMotherEarTagNumber
        {
            get { return _isValidMotherEarTagNumber; }
            set { Set(ref _isValidMotherEarTagNumber, value); }
        }

        public ICommand SelectMotherEarTagCommand
        {
            get { return _selectMotherEarTagCommand ?? (_selectMotherEarTagCommand = new AsyncCommand(OnSelectMotherEarTagAsync, (_) => true)); }
        }

        protected virtual async Task OnSelectMotherEarTagAsync(object obj)
        {
            // The mother picker receives the current BirthDate; changing BirthDate later does not
            // redo this pick.
            MotherEarTagNumber = (await _motherSelection.SelectMotherAsync(BirthDate)).SelectedMotherEarTagNumber;
            IsValidMotherEarTagNumber = _motherSelection.IsValidMotherEarTagNumber;
            _sendNotificationCommand?.RaiseCanExecuteChanged();
        }

        public virtual bool IsFatherUnknownChecked
        {
            get { return _isFatherUnknownChecked; }
            // Written out by hand so that toggling raises CanExecuteChanged: CanSubmitNotification
            // accepts an unknown father in place of a valid father ear tag.
            set
            {
                if (value == _isFatherUnknownChecked) return;
                _isFatherUnknownChecked = value;
                RaisePropertyChanged(nameof(IsFatherUnknownChecked));
                _sendNotificationCommand?.RaiseCanExecuteChanged();
            }
        }

        public virtual string FatherEarTagNumber
        {
            get { return _fatherEarTagNumber; }

            set { Set(ref _fatherEarTagNumber, value); }
        }

        public virtual bool IsValidFatherEarTagNumber
        {
            get { return _isValidFatherEarTagNumber; }
            set { Set(ref _isValidFatherEarTagNumber, value); }
        }

        public string BreedingOrganisationText
        {
            get
            {
                // Empty while no organisation is selected, which also keeps the name lookup from
                // running without a selection.
                if (!_breedingOrganizationSelection.SelectedBreedingOrganization.HasValue) return string.Empty;
                return _breedingOrganizationSelection.SelectedBreedingOrganizationName;
            }
        }

        public virtual bool HasBreedingOrganizationMembership
        {
            get
            {
                return _breedingOrganizationSelection.HasBreedingOrganizationMembership;
            }
        }

        public virtual ICommand SelectBreedOrganisationCommand
        {
            get
            {
                return _selectBreedOrganisationCommand ?? (_selectBreedOrganisationCommand = new AsyncCommand(OnSelectBreedOrganisationAsync, (_) => true));
            }
        }

        /// <summary>
        /// Breeding organisation and birth process are not part of CanSubmitNotification, so these
        /// handlers leave the send command alone.
        /// </summary>
        protected virtual async Task OnSelectBreedOrganisationAsync(object parameter)
        {
            await _breedingOrganizationSelection.SelectBreedingOrganizationAsync();
            RaisePropertyChanged(nameof(BreedingOrganisationText));
        }

        public virtual string Name
        {
            get { return _name; }

            set { Set(ref _name, value); }
        }

        public virtual string BirthProcessText
        {
            get { return _birthProcessSelection.SelectedBirthProcessName; }
        }


        public ICommand SelectBirthProcessCommand
        {
            get { return _selectBirthProcessCommand ?? (_selectBirthProcessCommand = new AsyncCommand(OnSelectBirthProcessAsync, (_) => true)); }
        }

        protected virtual async Task OnSelectBirthProcessAsync(object arg)
        {
            await _birthProcessSelection.SelectBirthProcessAsync();
            RaisePropertyChanged(nameof(BirthProcessText));
        }

        public virtual string BirthWeight
        {
            get { return _birthWeight; }

            set
            {
                if (value == _birthWeight) return;
                _birthWeight = value;
                RaisePropertyChanged(nameof(BirthWeight));
                IsValidBirthWeight = IsValidBirthWeightString(_birthWeight);
            }
        }

        /// <summary>
        /// Examples: "35" passes; "3.5" fails on the dot; "3,5" and "99999999999" fail in
        /// int.TryParse; "0" and "-4" parse but fail the positive check. A string that fails
        /// IsValidString counts as valid, matching ConvertStringBirthWeight sending no weight for
        /// empty input.
        /// </summary>
        internal static bool IsValidBirthWeightString(string birthWeightString)
        {
            if (!birthWeightString.IsValidString()) return true;
            // Letters are rejected before parsing, so "12kg" fails here rather than in TryParse.
            if (birthWeightString.Any(char.IsLetter)) return false;
            if (birthWeightString.Contains(".")) return false;
            if (!int.TryParse(birthWeightString, out var birthWeight)) return false;
            if (birthWeight <= 0) return false;
            return true;
        }

        public virtual bool IsValidBirthWeight
        {
            get { return _isValidBirthWeight; }
            set { Set(ref _isValidBirthWeight, value); }
        }

        public virtual string GeneticMotherEarTagNumber
        {
            get { return _geneticMotherEarTagNumber; }

            set { Set(ref _geneticMotherEarTagNumber, value); }
        }

        public virtual bool IsCastrated
        {
            get { return _isCastrated; }
            set { Set(ref _isCastrated, value); }
        }

        public virtual bool IsPassportDesired
        {
            get { return _isPassportDesired; }
            set { Set(ref _isPassportDesired, value); }
        }

        public virtual DateTime? InseminationDate
        {
            get { return _inseminationDate; }
            set { Set(ref _inseminationDate, value); }
        }

        public virtual DateTime MaxInseminationDate
        {
            get { return DateTime.Today; }
        }

        public virtual DateTime MinInseminationDate
        {
            get { return new DateTime(1980, 1, 1); }
        }

        public virtual bool IsValidGeneticMotherEarTagNumber
        {
            get { return _isValidGeneticMotherEarTagNumber; }

            set { Set(ref _isValidGeneticMotherEarTagNumber, value); }
        }

        public virtual string MalformationText
        {
            get { return _malformationText; }

            set { Set(ref _malformationText, value); }
        }

        public virtual ICommand SelectMalformationCommand
        {
            get { return _selectMalformationCommand ?? (_selectMalformationCommand = new AsyncCommand(OnSelectMalformationAsync, CanSelectMalformation)); }
        }

        /// <summary>
        /// Always true here; subclasses override it to gate the malformation picker.
        /// </summary>
        protected virtual bool CanSelectMalformation(object arg)
        {
            return true;
        }

        protected virtual async Task OnSelectMalformationAsync(object arg)
        {
            // Only the display name is kept here; the malformation type itself is read from the
            // selection again at submit time.
            var deformationType = await _malformationSelection.SelectMalformationAsync();
            MalformationText = deformationType.SelectedDeformationTypeName;
        }

        public virtual ICommand SendNotificationCommand
        {
            get { return _sendNotificationCommand ?? (_sendNotificationCommand = new AsyncCommand(SubmitNotificationAsync, CanSubmitNotification)); }
        }

        /// <summary>
        /// Birth weight validity is not part of this check. Either a valid father ear tag or the
        /// unknown-father box satisfies the father requirement.
        /// </summary>
        protected virtual bool CanSubmitNotification(object obj)
        {
            var hasValidFather = _isValidFatherEarTagNumber || _isFatherUnknownChecked;
            return _isValidEarTagNumber && _isValidBirthDate && _isValidRace && _isValidRaceColor && _isValidGender && _isValidMotherEarTagNumber && hasValidFather;
        }

        /// <summary>
        /// Building the notification data comes first, so a missing race, colour or gender throws
        /// before the manufacturer key is fetched or anything is submitted. The attributes request
        /// may be null and is passed on as is.
        /// </summary>
        protected virtual async Task SubmitNotificationAsync(object obj)
        {
            var birthNotificationData = CreateBirthNotificationData();
            var attributesRequest = await CreateCattleBreedingAttributesWriteRequestAsync();
            await _birthNotificationSubmission.SubmitBirthNotificationAsync(birthNotificationData, attributesRequest, _malformationSelection.SelectedDeformationType);
        }

        protected virtual async Task<CattleBreedingAttributesWriteRequest> CreateCattleBreedingAttributesWriteRequestAsync()
        {
            // Non-members send no attributes request at all.
            if (!HasBreedingOrganizationMembership) return null;

            // Null only when both are blank. With a home farm but no organisation selected, a
            // request is still built, with IsBreedingOrganizationSet false.
            if (!HomeFarm.IsValidString() && !BreedingOrganisationText.IsValidString()) return null;

            var manufacturerKeyDomainObject = await _manufacturerKeyProvider.ProvideAsync();
            var manufacturerKey = manufacturerKeyDomainObject.Key;

            // Reached only for members. Without a selected VALMELIN number this throws rather than
            // sending attributes without one.
            var valmelinNumber = _appContext.SelectedValmelinNumber ?? throw new InvalidOperationException();

            return new CattleBreedingAttributesWriteRequest
            {
                EarTagNumber = EarTagNumber,
                ValmelinNumber = valmelinNumber,
                AppName = Localized.applicationName,
                AppVersion = _appInfo.VersionString,
                Lcid = (ushort)Localized.Culture.LCID,
                OperatingSystem = _deviceInfo.Platform.ToString(),
                ManufacturerKey = manufacturerKey,

                IsBreedingOrganizationSet = _breedingOrganizationSelection.SelectedBreedingOrganization != null,
                HomeHusbandrySet = HomeFarm.IsValidString(),
                BreedingOrganization = _breedingOrganizationSelection.SelectedBreedingOrganization
            };
        }

        /// <summary>
        /// The three casts throw InvalidOperationException when race, colour or gender has no
        /// selection. Their validity flags in CanSubmitNotification normally keep submission from
        /// reaching here in that state.
        /// </summary>
        protected virtual BirthNotificationData CreateBirthNotificationData()
        {
            return new BirthNotificationData
            {
                EarTagNumber = EarTagNumber,
                BirthDate = BirthDate,
                Race = (int)(_raceSelection.Selected ?? throw new InvalidOperationException(nameof(BirthNotificationData))),
                RaceColor = (int)(_raceSelection.SelectedColor ?? throw new InvalidOperationException(nameof(BirthNotificationData))),
                IsMultipleBirth = IsMultipleBirth,
                Gender = (int)(_genderSelection.SelectedGender ?? throw new InvalidOperationException(nameof(BirthNotificationData))),
                EarTagNumberMother = MotherEarTagNumber,
                EarTagNumberFather = IsFatherUnknownChecked ? null : FatherEarTagNumber,
                BreedingOrganisation = _breedingOrganizationSelection.SelectedBreedingOrganization,
                Name = Name,
                BirthProcess = (int?)_birthProcessSelection.SelectedBirthProcess,
                BirthWeight = ConvertStringBirthWeight(),
                IsCastrated = _genderSelection.SelectedGender != Gender.Male && _isCastrated,
                IsPassportDesired = IsPassportDesired,
                InseminationDate = InseminationDate,
                EarTagNumberGeneticMother = IsValidGeneticMotherEartagFormat(GeneticMotherEarTagNumber) ? GeneticMotherEarTagNumber : null
            };
        }

        /// <summary>
        /// Examples: "" gives null, "35" gives 35, "3.5" fails TryParse and gives null.
        /// </summary>
        protected virtual int? ConvertStringBirthWeight()
        {
            if (string.IsNullOrEmpty(BirthWeight)) return null;

            if (int.TryParse(BirthWeight, out var birthWeightInt)) return birthWeightInt;

            // I do not want to raise an exception and crash the app, I will just
            // do what a user could do if he was done with filling - send w/o bw.
            return null;
        }

        /// <summary>
        /// Requires exactly two non-blank parts split on single spaces. "AB 123" passes; "AB123"
        /// gives one part; "AB  123" with two spaces gives three parts including an empty one, so
        /// both fail.
        /// </summary>
        protected virtual bool IsValidGeneticMotherEartagFormat(string eartag)
        {
            if (string.IsNullOrEmpty(eartag) || string.IsNullOrWhiteSpace(eartag)) return false;
            var earTagParts = eartag.Split(' ');
            if (earTagParts.Length != 2) return false;
            if (string.IsNullOrEmpty(earTagParts[1]) || string.IsNullOrWhiteSpace(earTagParts[1])) return false;
            if (string.IsNullOrEmpty(earTagParts[0]) || string.IsNullOrWhiteSpace(earTagParts[0])) return false;
            return true;
        }

        public virtual string HomeFarm
        {
            get { return _homeFarm; }

            set { Set(ref _homeFarm, value); }
        }

        public virtual ICommand SelectHomeFarmCommand
        {
            get { return _selectHomeFarmCommand ?? (_selectHomeFarmCommand = new AsyncCommand(OnSelectHomeFarmAsync, CanSelectHomeFarm)); }
        }

        /// <summary>
        /// A cancelled picker (null result) or an unselected result leaves HomeFarm unchanged.
        /// </summary>
        protected virtual async Task OnSelectHomeFarmAsync()
        {
            var result = await _singlePickerNavigationHandler.LetUserPickSingleAsync(GetInitialHomeFarmViewModels(), Localized.BirthNotif_titleHomeFarmSelection);
            if (result != null && result.IsSelected)
            {
                // Index -1 is the blank entry and resets HomeFarm to null. Any other index is the
                // VALMELIN number itself, stored as text, so 1234567 becomes "1234567".
                HomeFarm = result.IndexValue > -1 ? result.IndexValue.ToString() : null;
            }
        }

        protected virtual IEnumerable<SimpleSelectableItemViewModel> GetInitialHomeFarmViewModels()
        {
            var valmelinNumber = _appContext.SelectedValmelinNumber;
            // Without a selected VALMELIN number the picker gets no entries, not even the blank one.
            if (!valmelinNumber.HasValue) return Enumerable.Empty<SimpleSelectableItemViewModel>();

            // Two entries in this order: the VALMELIN number first, then the blank choice with
            // IndexValue -1, which never starts selected.
            return new List<SimpleSelectableItemViewModel> {
                new SimpleSelectableItemViewModel
                {
                    // IndexValue carries the VALMELIN number so OnSelectHomeFarmAsync can turn it back
                    // into HomeFarm. The entry starts selected when HomeFarm already holds that
                    // number as text.
                    IndexValue = valmelinNumber.Value,
                    MainText = valmelinNumber.ToString(),
                    IsSelected= string.Equals(valmelinNumber.ToString(), HomeFarm, StringComparison.OrdinalIgnoreCase)
                },
                new SimpleSelectableItemViewModel
                {
                    IndexValue = -1,
                    MainText = string.Empty,
                    DetailText = ".",
                    IsSelected= false
                }
            };
        }

        /// <summary>
        /// Always true here; subclasses override it to gate the home farm picker.
        /// </summary>
        protected virtual bool CanSelectHomeFarm()
        {
            return true;
        }

        /// <summary>
        /// Empty hook for subclasses to release their own resources; the public Dispose calls it
        /// with true and then suppresses finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
