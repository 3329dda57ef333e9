/*
 * Drives the birth notification form for a calf that died, extending the regular birth
 * notification view model with a required time of death. It reuses the race, gender, birth
 * process, breeding organization and malformation selections from the shared selection bundle. The
 * time of death is chosen in a picker, and submission is allowed only when the inherited checks
 * pass and a time of death has been chosen. Submitting sends the data through the death birth
 * notification manager, saves the race and breeding organization choices, shows a success dialog
 * and navigates back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using VALMELIN;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Utilities;
using VALMELIN.ViewModels;
using Xamarin.Essentials.Interfaces;

namespace IxnoVan.ViewModels
{
    public class ImprovedDeathBirthNotificationViewModel : ScBirthNotificationViewModel
    {
        private readonly INavigationExt _navigator;
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        /// <summary>
        /// Cast at submit time to the VALMELIN manager interface. An instance that does not
        /// implement that interface makes the cast throw InvalidCastException.
        /// </summary>
        private readonly IxnoVan.Domain.Interfaces.IDeathBirthNotificationManager _manager;
        /// <summary>
        /// Read from the same selectionModels bundle that is also passed to the base constructor.
        /// </summary>
        private readonly IRaceSelection _deathRaceSelection;
        private readonly IGenderSelection _deathGenderSelection;
        private readonly IBirthProcessSelection _deathBirthProcessSelection;
        private readonly IBreedingOrganizationSelection _deathBreedingOrganizationSelection;
        private readonly IMalformationSelection _deathMalformationSelection;

        /// <summary>
        /// Written directly by the picker handler, which then raises the property change for
        /// TimeOfDeathText itself.
        /// </summary>
        private string _timeOfDeathText = null;
        /// <summary>
        /// Created on first access of SelectTimeOfDeathCommand and reused after that.
        /// </summary>
        private AsyncCommand _selectTimeOfDeathCommand = null;
        /// <summary>
        /// The enum default means not chosen yet and blocks submission.
        /// </summary>
        private TimeOfDeathEnum _selectedTimeOfDeath = default(TimeOfDeathEnum);

        public ImprovedDeathBirthNotificationViewModel(ITVDBarcode valmelinBarcode, 
            BirthNotificationSelectionModels selectionModels,
            IBirthNotificationSubmission birthNotificationSubmission,
            INavigationExt navigator,
            IDialog dialog,
            IMessageHub messageHub,
            IDomainTaskHandler domainTaskHandler,
            ICollectionSorter sorter,
            IMotherEarTagListRequest motherEarTagListRequest,
            IEartagNumberListRequest eartagNumberListRequest,
            IxnoVan.Domain.Interfaces.IBirthNotificationManager birthNotificationManager,
            ISinglePickerNavigationHandler singlePickerNavigationHandler,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            IxnoVan.Domain.Interfaces.IDeathBirthNotificationManager manager,
            IAppContext appContext,
            IManufacturerKeyProvider manufacturerKeyProvider,
            IAppInfo appInfo,
            IDeviceInfo deviceInfo):base(valmelinBarcode,
                selectionModels,
                birthNotificationSubmission,
                navigator,
                dialog,
                messageHub,
                domainTaskHandler,
                sorter,
                motherEarTagListRequest,
                eartagNumberListRequest,
                birthNotificationManager,
                singlePickerNavigationHandler,
                valmelinNumberSelectionStatus,
                appContext,
                manufacturerKeyProvider,
                appInfo,
                deviceInfo)
        {
            _navigator = navigator;
            _dialog = dialog;
            _domainTaskHandler = domainTaskHandler;
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
            _manager = manager;
            _deathRaceSelection = selectionModels.RaceSelection;
            _deathGenderSelection = selectionModels.GenderSelection;
            _deathBirthProcessSelection = selectionModels.BirthProcessSelection;
            _deathBreedingOrganizationSelection = selectionModels.BreedingOrganizationSelection;
            _deathMalformationSelection = selectionModels.MalformationSelection;
        }

        public virtual string TimeOfDeathText
        {
            get => _timeOfDeathText;
            set => Set(ref _timeOfDeathText, value);
        }

        /// <summary>
        /// The command can always execute and opens the time-of-death picker.
        /// </summary>
        public virtual ICommand SelectTimeOfDeathCommand => _selectTimeOfDeathCommand ?? (
            _selectTimeOfDeathCommand = new AsyncCommand(OnSelectTimeOfBirthAsync, _ => true)
        );

        protected virtual async Task OnSelectTimeOfBirthAsync(object arg)
        {
            // The current time of death is pre-marked in the list of every enum value.
            var itemSource = TimeOfBirthSimpleSelectableItemViewModels(_selectedTimeOfDeath);

            var selected = await _singlePickerNavigationHandler.LetUserPickSingleAsync
                (itemSource, Localized.titleTimeOfBirthPickerHead);


            // A picked value equal to the current one changes nothing. Cancelling resets to the
            // enum default, which disables submission again.
            if (selected != null)
            {
                if (_selectedTimeOfDeath != (TimeOfDeathEnum)selected.IndexValue)
                {
                    _selectedTimeOfDeath = (TimeOfDeathEnum)selected.IndexValue;
                    _timeOfDeathText = selected.MainText;
                }
            }
            else
            {
                _selectedTimeOfDeath = default(TimeOfDeathEnum);
                _timeOfDeathText = string.Empty;
            }

            // The field was set directly, so the change notification is raised by hand. The submit
            // command is re-evaluated because CanSubmitNotification depends on the time of death.
            RaisePropertyChanged(nameof(TimeOfDeathText));


            (SendNotificationCommand as AsyncCommand)?.RaiseCanExecuteChanged();

        }

        /// <summary>
        /// Lists every TimeOfDeathEnum value with the current one marked as
        /// selected.
        /// </summary>
        internal static IEnumerable<SimpleSelectableItemViewModel> TimeOfBirthSimpleSelectableItemViewModels(TimeOfDeathEnum selectedTimeOfDeath) =>
            Enum.GetValues(typeof(TimeOfDeathEnum))
                .Cast<TimeOfDeathEnum>()
                .Select(itm => new SimpleSelectableItemViewModel
                {
                    IndexValue = (int)itm,
                    MainText = LocalizationUtil.GetTimeOfDeathTranslation(itm),
                    IsSelected = itm == selectedTimeOfDeath
                })
                .ToList();

        /// <summary>
        /// Every condition must hold. Example: with all fields valid but the time of death still at
        /// the enum default, the submit command stays disabled.
        /// </summary>
        protected override bool CanSubmitNotification(object obj)
        {
            return IsValidBirthDate &&
                IsValidRace &&
                IsValidRaceColor &&
                IsValidGender &&
                IsValidMotherEarTagNumber &&
                _selectedTimeOfDeath != default(TimeOfDeathEnum) &&
                   IsValidBirthWeight &&
                   ValidateFatherEarTagNumber();
        }

        protected override async Task SubmitNotificationAsync(object obj)
        {
            // Runs the whole submission inside the domain task handler under the death birth
            // notification title.
            await _domainTaskHandler.RunSafeAsync(SubmitDeathBirthNotificationAsync(), Localized.titleDeathBirthNotification);
        }

        protected virtual async Task SubmitDeathBirthNotificationAsync()
        {
            // Closes any wait dialog already open before showing the waiting message.
            _dialog.HideWaitDialog();

            _dialog.ShowWaitDialog(Localized.lblWait);

            // Sends the form data together with the chosen deformation type, which is null when no
            // malformation was picked.
            var result = await ((VALMELIN.Domain.Managers.IDeathBirthNotificationManager)_manager).SubmitDeathBirthNotificationAsync(CreateDeathBirthNotificationData(), _deathMalformationSelection.SelectedDeformationType);

            // These choices are saved only after the submission call returns. If the call throws,
            // they are not saved and the page stays open.
            await _deathRaceSelection.PersistSelectionAsync();
            await _deathBreedingOrganizationSelection.PersistSelectionAsync();

            _dialog.HideWaitDialog();

            await _dialog.ShowBirthDeathNotificationSuccessDialogAsync(result);

            // Navigates back once the success dialog task has completed.
            await _navigator.GoBackAsync();
        }

        protected virtual DeathBirthNotificationData CreateDeathBirthNotificationData()
        {
            // Race, race colour and gender throw InvalidOperationException, named after the field,
            // when they are missing. The father is null when "father unknown" is checked. The
            // genetic mother's tag is sent only if its format is valid. BreedingOrganisation is
            // sent as its type's default, not taken from the breeding organization selection.
            return new DeathBirthNotificationData
            {
                BirthDate = BirthDate,
                Race = (int)(_deathRaceSelection.Selected ?? throw new InvalidOperationException(nameof(DeathBirthNotificationData.Race))),
                RaceColor = (int)(_deathRaceSelection.SelectedColor ?? throw new InvalidOperationException(nameof(DeathBirthNotificationData.RaceColor))),
                Gender = (int)(_deathGenderSelection.SelectedGender ?? throw new InvalidOperationException(nameof(DeathBirthNotificationData.Gender))),
                EarTagNumberMother = MotherEarTagNumber,
                EarTagNumberFather = IsFatherUnknownChecked ? null : FatherEarTagNumber,
                BreedingOrganisation = default,
                BirthProcess = (int?)_deathBirthProcessSelection.SelectedBirthProcess,
                BirthWeight = ConvertStringBirthWeight(),
                InseminationDate = InseminationDate,
                EarTagNumberGeneticMother = IsValidGeneticMotherEartagFormat(GeneticMotherEarTagNumber) ? GeneticMotherEarTagNumber : null,
                TimeOfDeath = _selectedTimeOfDeath,
                IsMultipleBirth = IsMultipleBirth
            };
        }
    }
}
