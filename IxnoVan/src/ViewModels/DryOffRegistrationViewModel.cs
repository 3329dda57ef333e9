/*
 * Lets the user pick and save the dry-off date of one animal. InitializeAsync must run first: it
 * stores the animal and its translated breeding status from the navigation tuple, allows any date
 * up to now and preselects the current time. The chosen date drives IsSaveCommandEnabled.
 * SaveCommand hands the date and the animal's ear tag to IRegisterDryOffHandler, which performs
 * the registration, any error reporting and the navigation back.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Utilities;
using VALMELIN;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public class DryOffRegistrationViewModel : ScViewModelBase, IInitializableAsync<Tuple<EstrusCalendarData, AnimalData>>, ICattleInfoViewModel
    {
        private readonly IRegisterDryOffHandler _registerDryOffHandler;
        /// <summary>
        /// Translated breeding-status text taken from the calendar data in InitializeAsync and
        /// exposed through CattleHistoryState.
        /// </summary>
        private string _curAnimStat;
        private bool _isSaveCommandEnabled;
        private DateTime _maxDate;
        private DateTime _minDate;
        private DateTime? _dryOffDate;

        private AnimalData _cattleData;
        private AsyncCommand _saveCommand;

        public DryOffRegistrationViewModel(INamedNavigation navigation, IDialog dialog, IMessageHub messageHub, IOpenAuthValidationUiHelper openAuthValidationUiHelper, IRegisterDryOffHandler registerDryOffHandler)
            : base(navigation, dialog, messageHub, openAuthValidationUiHelper)
        {
            _registerDryOffHandler = registerDryOffHandler ?? throw new ArgumentNullException(nameof(registerDryOffHandler));
        }

        public virtual string CattleHistoryState => _curAnimStat;

        /// <summary>
        /// Casts the animal's stored numeric history state to the enum; this getter and the name
        /// and ear-tag getters read _cattleData, which only InitializeAsync assigns.
        /// </summary>
        public virtual CattleHistoryState CattleHistoryStateEnum => (CattleHistoryState)_cattleData.CattleHistoryState;

        public virtual string CattleName => _cattleData.Name;

        public virtual string EarTagNumber => _cattleData.EarTagNumber;

        public virtual DateTime? DryOffDate
        {
            get => _dryOffDate;
            set
            {
                if (_dryOffDate == value)
                {
                    return;
                }

                _dryOffDate = value;
                RaisePropertyChanged(nameof(DryOffDate));
                // Saving is marked enabled exactly when a date is set; clearing the date to null
                // marks it disabled.
                IsSaveCommandEnabled = value != null;
            }
        }

        public virtual DateTime MaxDate
        {
            get => _maxDate;
            set
            {
                if (_maxDate == value)
                {
                    return;
                }

                _maxDate = value;
                RaisePropertyChanged(nameof(MaxDate));
            }
        }

        public virtual DateTime MinDate
        {
            get => _minDate;
            set
            {
                if (_minDate == value)
                {
                    return;
                }

                _minDate = value;
                RaisePropertyChanged(nameof(MinDate));
            }
        }

        public virtual bool IsSaveCommandEnabled
        {
            get => _isSaveCommandEnabled;
            set
            {
                if (_isSaveCommandEnabled == value)
                {
                    return;
                }

                _isSaveCommandEnabled = value;
                RaisePropertyChanged(nameof(IsSaveCommandEnabled));
            }
        }

        /// <summary>
        /// Built lazily on first access and reused afterwards.
        /// </summary>
        public virtual ICommand SaveCommand => _saveCommand ??= new AsyncCommand(ExecSaveCommandAsync, CanSaveCommand);

        public virtual async Task InitializeAsync(params Tuple<EstrusCalendarData, AnimalData>[] param)
        {
            // Only the first tuple is used; when it is null, no data, dates or selection are set.
            if (param[0] is null)
            {
                return;
            }

            // Item2 is the animal itself; Item1 is the calendar entry whose breeding status is
            // translated for display.
            _cattleData = param[0].Item2;
            _curAnimStat = param[0].Item1.BreedingStatus.GetCattleHistoryTranslation();

            // MaxDate is assigned before DryOffDate copies it, so the preselected date is the
            // current time and sits on the upper bound; MinDate at DateTime.MinValue sets no
            // practical lower limit.
            MaxDate = DateTime.Now;
            MinDate = DateTime.MinValue;
            DryOffDate = MaxDate;

            await Task.FromResult(false);
        }

        protected virtual bool CanSaveCommand(object obj)
        {
            return true;
        }

        protected virtual async Task ExecSaveCommandAsync(object obj)
        {
            // DryOffDate may be null here; the handler then returns without registering anything.
            await _registerDryOffHandler.RegisterDryOffAsync(DryOffDate, _cattleData.EarTagNumber);
        }
    }
}
