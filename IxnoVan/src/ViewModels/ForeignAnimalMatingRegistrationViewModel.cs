/*
 * View model for registering a mating of a foreign animal. InitializeAsync reads the animal and
 * the bull list from the navigation parameter, sets the allowed date range, and lets the
 * initialization handler fill the form before refreshing every binding. The user picks a bull
 * through the bull selection handler and enters dates and a number. Registration is enabled only
 * once a bull tag and an insemination date are set. It then hands the view model itself to the
 * registration handler.
 */
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Utilities;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN;

namespace IxnoVan.ViewModels
{
    public class ForeignAnimalMatingRegistrationViewModel : ScViewModelBase, IForeignAnimalMatingRegistrationViewModel
        , IInitializableAsync<ZoMatingRegistryNavParam>, IInitialZoMatingRegistry
    {
        #region Fields

        private readonly IForeignAnimalMatingInitializationHandler _animalMatingInitialization;

        private readonly IForeignAnimalMatingBullSelectionHandler _bullSelection;

        private readonly IForeignAnimalMatingRegistrationHandler _animalMatingRegistration;

        #region Article

        private string _earTagNumber;
        private string _cattleName;
        private string _cattleHistoryState;
        #endregion

        #region Inseminations

        private DateTime? _inseminationDate;

        /// <summary>
        /// Maximum Insemination Date
        /// </summary>
        private DateTime _maxInseminationDate;
        /// <summary>
        /// Minimum Insemination Date authorized
        /// </summary>
        private DateTime _minInseminationDate;
        #endregion

        #region Misc

        private string _valmelinNumberText;
        /// <summary>
        /// True when the text is empty or passed validation, false only after rejected input.
        /// InitializeAsync resets it to true.
        /// </summary>
        private bool _isValmelinNumberValid;
        private bool _isUnobserved;
        /// <summary>
        /// Cleared whenever IsUnobserved is switched off.
        /// </summary>
        private DateTime? _inseminationDateTo;
        private string _bullEarTagNumberText;

        #endregion

        #endregion

        #region ctor

        public ForeignAnimalMatingRegistrationViewModel(
            INamedNavigation navigator,
            IDialog dialog,
            IMessageHub messageHub,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper,
            IForeignAnimalMatingInitializationHandler animalMatingInitialization,
            IForeignAnimalMatingBullSelectionHandler bullSelection,
            IForeignAnimalMatingRegistrationHandler animalMatingRegistration)
                : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _bullSelection = bullSelection ?? throw new ArgumentNullException(nameof(bullSelection));
            _animalMatingRegistration = animalMatingRegistration ?? throw new ArgumentNullException(nameof(animalMatingRegistration));
            _animalMatingInitialization = animalMatingInitialization ?? throw new ArgumentNullException(nameof(animalMatingInitialization));

            // Open range until InitializeAsync narrows it to 1 Jan 1980 through the end of the
            // current day.
            _minInseminationDate = DateTime.MinValue;
            _maxInseminationDate = DateTime.MaxValue;

            // Both commands recheck their predicates only when RaiseCanExecuteChanged is called,
            // which is why the setters below call it.
            _selectBullCommand = new AsyncCommand(OnSelectBullAsync, CanSelectBull);
            _registerZoMatingCommand = new AsyncCommand(OnRegisterZoMatingAsync, CanRegisterZoMating);
        }

        #endregion

        #region EarTagNumber

        public virtual string EarTagNumber => _earTagNumber;

        #endregion

        #region CattleName

        public virtual string CattleName => _cattleName;

        #endregion

        #region CattleHistoryState

        public virtual string CattleHistoryState => _cattleHistoryState;

        #endregion

        #region InseminationDate

        public virtual DateTime? InseminationDate
        {
            get => _inseminationDate;
            set
            {
                // The insemination date is one of the two inputs of CanRegisterZoMating, so the
                // register command is rechecked after every set.
                Set(ref _inseminationDate, value, nameof(InseminationDate));

                if (_registerZoMatingCommand is AsyncCommand registerZoMating)
                {
                    registerZoMating?.RaiseCanExecuteChanged();
                }
            }
        }

        #endregion

        #region ValmelinNumber

        /// <summary>
        /// A plain auto property with no change notification of its own. It is written by
        /// ValmelinNumberText and possibly by the initialization handler.
        /// </summary>
        public virtual int? ValmelinNumber { get; set; }

        #endregion

        #region BullEartagCode
        
        /// <summary>
        /// This is the value CanRegisterZoMating checks. BullEarTagNumberText is the displayed
        /// copy, and OnSelectBullAsync sets both together.
        /// </summary>
        public virtual string BullEartagNumber { get; set; }

        #endregion

        #region MaxInseminationDate

        public virtual DateTime MaxInseminationDate => _maxInseminationDate;

        #endregion

        #region MinInseminationDate

        public virtual DateTime MinInseminationDate => _minInseminationDate;
        #endregion

        #region ValmelinNumberText

        public virtual string ValmelinNumberText
        {
            get => _valmelinNumberText;
            set
            {
                // Null or empty text is a valid state. The number is cleared and the stored text
                // becomes an empty string, never null.
                if (string.IsNullOrEmpty(value))
                {
                    ValmelinNumber = null;
                    Set(ref _valmelinNumberText, string.Empty, nameof(ValmelinNumberText));
                    Set(ref _isValmelinNumberValid, true, nameof(IsValmelinNumberValid));
                    return;
                }

                // Invalid input leaves _valmelinNumberText unchanged, clears ValmelinNumber and flags the
                // field as invalid.
                if (!HusbandryValidation.IsValidHusbandry(value)) //Nothing changed
                {
                    ValmelinNumber = null;
                    Set(ref _isValmelinNumberValid, false, nameof(IsValmelinNumberValid));
                    return;
                }

                Set(ref _valmelinNumberText, value, nameof(ValmelinNumberText));
                Set(ref _isValmelinNumberValid, true, nameof(IsValmelinNumberValid));

                // Separators are removed and only digits are parsed. An overflowing number gives a
                // null ValmelinNumber.
                string valmelinNumberString = new string(_valmelinNumberText.ToCharArray().Where(char.IsDigit).ToArray());
                ValmelinNumber = int.TryParse(valmelinNumberString, out var x) ? (int?)x : null;

                // Only the valid, non-empty path rechecks the register command.
                if (_registerZoMatingCommand is AsyncCommand registerZoMating)
                {
                    registerZoMating?.RaiseCanExecuteChanged();
                }
            }
        }
        #endregion

        #region IsValmelinNumberValid
        public virtual bool IsValmelinNumberValid
        {
            get => _isValmelinNumberValid;
            set => Set(ref _isValmelinNumberValid, value, nameof(IsValmelinNumberValid));
        }
        #endregion

        #region IsUnobserved

        public virtual bool IsUnobserved
        {
            get => _isUnobserved;
            set
            {
                Set(ref _isUnobserved, value, nameof(IsUnobserved));

                // Switching the flag off discards any end date, so no end date remains without the
                // flag.
                if (value == false)
                {
                    Set(ref _inseminationDateTo, null, nameof(InseminationDateTo));
                }

                if (_registerZoMatingCommand is AsyncCommand registerZoMating)
                {
                    registerZoMating?.RaiseCanExecuteChanged();
                }
            }
        }
        #endregion

        #region InseminationDateTo
        public virtual DateTime? InseminationDateTo
        {
            get => _inseminationDateTo;
            set
            {
                Set(ref _inseminationDateTo, value, nameof(InseminationDateTo));

                if (_registerZoMatingCommand is AsyncCommand registerZoMating)
                {
                    registerZoMating?.RaiseCanExecuteChanged();
                }
            }
        }

        #endregion

        #region BullEarTagNumberText

        public virtual string BullEarTagNumberText
        {
            get => _bullEarTagNumberText;
            set => Set(ref _bullEarTagNumberText, value, nameof(BullEarTagNumberText));
        }
        #endregion

        #region BreedingBulls

        public virtual IEnumerable<IBreedingBull> BreedingBulls { get; set; }
        
        #endregion

        #region SelectBullCommand

        private readonly AsyncCommand _selectBullCommand;
        public virtual ICommand SelectBullCommand => _selectBullCommand;

        protected virtual bool CanSelectBull(object arg)
        {
            return true;
        }

        protected virtual async Task OnSelectBullAsync(object arg)
        {
            // The bull is cleared before the selection runs. If the handler then reports a blank
            // or whitespace tag, the bull stays empty and registration stays disabled.
            BullEartagNumber = null;
            BullEarTagNumberText = string.Empty;
            await _bullSelection.SelectBullAsync(this);

            if (!string.IsNullOrWhiteSpace(_bullSelection.SelectedBullEarTagNumber))
            {
                BullEartagNumber = _bullSelection.SelectedBullEarTagNumber;
                BullEarTagNumberText = _bullSelection.SelectedBullEarTagNumber ?? "";
            }

            if (_registerZoMatingCommand is AsyncCommand registerZoMating)
            {
                registerZoMating?.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region RegisterZoMatingCommand

        private readonly AsyncCommand _registerZoMatingCommand;
        public virtual ICommand RegisterZoMatingCommand => _registerZoMatingCommand;

        /// <summary>
        /// Example: with a bull chosen but no insemination date, the command is disabled. The
        /// number, its validity, the unobserved flag and the end date are not checked here.
        /// </summary>
        protected virtual bool CanRegisterZoMating(object arg)
        {
            return BullEartagNumber.IsValidString() && _inseminationDate.HasValue;
        }

        protected virtual async Task OnRegisterZoMatingAsync(object arg)
        {
            // Passes the view model itself as the registry, so the handler reads the current field
            // values.
            await _animalMatingRegistration.RegisterZoMatingAsync(this);
        }
        #endregion

        #region IInitializable

        /// <summary>
        /// Only the first element of param is read.
        /// </summary>
        public virtual async Task InitializeAsync(params ZoMatingRegistryNavParam[] param)
        {
            if (param == null)
            {
                throw new ArgumentNullException(nameof(param));
            }

            // These fields are written without change notification. RaiseAllPropertyChanged at the
            // end publishes them.
            _earTagNumber = param[0].AnimalData.EarTagNumber;
            _cattleName = param[0].AnimalData.Name;

            _cattleHistoryState = string.Empty;

            _isValmelinNumberValid = true;

            BreedingBulls = param[0].BreedingBulls;

            // Example: if initialization runs at 14:05, the latest allowed date is the same day at
            // 23:59:59, and any earlier day back to 1 Jan 1980 is allowed.
            _minInseminationDate = new DateTime(1980, 1, 1);
            _maxInseminationDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);

            // The handler may set ValmelinNumber and other properties. It reports its own failures as
            // dialogs, so this method carries on afterwards.
            await _animalMatingInitialization.InitializeZoMatingRegistryAsync(this);

            // If the handler left ValmelinNumber null, _valmelinNumberText keeps its previous
            // value.
            if (ValmelinNumber.HasValue)
            {
                _valmelinNumberText = ValmelinNumber.ToString();
            }

            // The fields above and any values set by the handler reach the bindings here in one
            // refresh.
            RaiseAllPropertyChanged();
        }
        #endregion
    }
}
