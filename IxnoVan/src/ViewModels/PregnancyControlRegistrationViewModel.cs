using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Utilities;
using VALMELIN;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Implements a view model for the page "Register Pregnancy Checks".
    /// </summary>
    public class PregnancyControlRegistrationViewModel
        : ScViewModelBase, ICattleInfoViewModel, IInitializableAsync<Tuple<EstrusCalendarData, AnimalData>>
    {
        private INamedNavigation _navigation;
        private IDialog _dialog;
        private readonly IPregnancyControlManager _pregnancyControlManager;
        private AnimalData _cattleData;
        public AsyncCommand _pregnantCommand;
        public AsyncCommand _notPregnantCommand;
        private DateTime? _pregnancyDate;
        private PreganancyStateEnum _pregnancyState;
        private string _curAnimStat;
        private DateTime _minDate;
        private DateTime _maxDate;
        private bool _isOkToRegister;
        private EstrusCalendarData _estrusCalendarData;

        /// <summary>
        /// Creates an instance of <see cref="PregnancyControlRegistrationViewModel"/>.
        /// </summary>
        /// <param name="navigation"></param>
        /// <param name="dialog"></param>
        /// <param name="pregnancyControlManager"></param>
        /// <param name="messageHub"></param>
        /// <param name="openAuthValidationUiHelper"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public PregnancyControlRegistrationViewModel(INamedNavigation navigation, IDialog dialog,
            IPregnancyControlManager pregnancyControlManager,
            Taldara.Components.ComponentMessaging.IMessageHub messageHub,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper)
            : base(navigation, dialog, messageHub, openAuthValidationUiHelper)
        {
            // Autofac supplies these, and a null one fails here rather than at the first command
            // or dialog call.
            _navigation = navigation ?? throw new ArgumentNullException(nameof(navigation));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _pregnancyControlManager = pregnancyControlManager ??
                                       throw new ArgumentNullException(nameof(pregnancyControlManager));
        }

        public string EarTagNumber => _cattleData.EarTagNumber;
        public string CattleHistoryState => _curAnimStat;
        public CattleHistoryState CattleHistoryStateEnum => (CattleHistoryState)_cattleData.CattleHistoryState;
        public string CattleName => _cattleData.Name;

        public DateTime? PregnancyDate
        {
            get { return _pregnancyDate; }
            set
            {
                if (_pregnancyDate == value) { return; }
                _pregnancyDate = value;
                RaisePropertyChanged(nameof(PregnancyDate));
                IsOkToRegister = value.HasValue;
            }
        }

        public DateTime MinDate
        {
            get { return _minDate; }
            set
            {
                if (_minDate == value) { return; }
                _minDate = value;
                RaisePropertyChanged(nameof(MinDate));
            }
        }

        public DateTime MaxDate
        {
            get { return _maxDate; }
            set
            {
                if (_maxDate == value) { return; }
                _maxDate = value;
                RaisePropertyChanged(nameof(MaxDate));
            }
        }
        public bool IsOkToRegister
        {
            get { return _isOkToRegister; }
            set
            {
                if (_isOkToRegister == value) {
                    return;
                }
                _isOkToRegister = value;
                RaisePropertyChanged(nameof(IsOkToRegister));
            }
        }



        /// <summary>
        /// Gets the pregnant command.
        /// </summary>
        public ICommand PregnantCommand =>
            _pregnantCommand ?? (_pregnantCommand = new AsyncCommand(ExecPregCmdAsync, CanExecPregCmd));

        /// <summary>
        /// Gets the not pregnant command.
        /// </summary>
        public ICommand NotPregnantCommand =>
            _notPregnantCommand ?? (_notPregnantCommand = new AsyncCommand(ExecNotPregCmdAsync, CanExecNotPregCmd));

        /// <summary>
        /// Skips the call when no date is chosen. DomainException and any other exception are both
        /// shown as an alert with the same title, so no error leaves this method. The wait dialog
        /// is hidden on every path.
        /// </summary>
        protected virtual async Task RegisterPregnancyControlAsync()
        {
            if (!PregnancyDate.HasValue) { return; }

            try
            {
                // Hides any wait dialog still open before showing this one, so only one is on
                // screen at a time.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.msgRegisteringPregnancyControlMessage);
                // The registration call starts here and is awaited inside
                // OnAccessingWebserviceAsync. The DateTime.Now fallback is never used, because the
                // method has already returned when there is no date. The state is sent as its
                // enum's integer value.
                var registrationTask = _pregnancyControlManager.RegisterPregnancyControlAsync(_pregnancyDate.HasValue ? _pregnancyDate.Value : DateTime.Now,
                    (int)_pregnancyState,
                    EarTagNumber);
                await OnAccessingWebserviceAsync(() => registrationTask);
                _dialog.HideWaitDialog();
            }
            catch (DomainException dex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(dex.Message, VALMELIN.Localizations.Localized.titleRegisterPregnancyCheckHead);
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(ex.Message, VALMELIN.Localizations.Localized.titleRegisterPregnancyCheckHead);
            }
        }

        /// <summary>
        /// Indicates if the execution of command 'PregnantCommand' is allowed.
        /// </summary>
        /// <param name="arg">The command argument.</param>
        /// <returns>True if the execution is allowed, otherwise false.</returns>
        public virtual bool CanExecPregCmd(object arg)
        {
            return true;
        }

        /// <summary>
        /// Executes the selected action.
        /// </summary>
        /// <param name="arg">The command argument.</param>
        /// <returns>The task object representing the asynchronous operation.</returns>
        public virtual async Task ExecPregCmdAsync(object arg)
        {
            // The state must be set before RegisterPregnancyControlAsync, which reads it to build
            // the request.
            _pregnancyState = PreganancyStateEnum.Pregnant;
            await RegisterPregnancyControlAsync();
            // Goes back even when the registration failed, because the error has already been
            // shown and the exception caught.
            await _navigation.GoBackAsync();
        }

        /// <summary>
        /// Indicates if the execution of command 'NotPregnantCommand' is allowed.
        /// </summary>
        /// <param name="arg">The command argument.</param>
        /// <returns>True if the execution is allowed, otherwise false.</returns>
        public virtual bool CanExecNotPregCmd(object arg)
        {
            return true;
        }

        /// <summary>
        /// Executes the selected action.
        /// </summary>
        /// <param name="arg">The command argument.</param>
        /// <returns>The task object representing the asynchronous operation.</returns>
        public virtual async Task ExecNotPregCmdAsync(object arg)
        {
            // The state must be set before RegisterPregnancyControlAsync, which reads it to build
            // the request.
            _pregnancyState = PreganancyStateEnum.NonPregnant;
            await RegisterPregnancyControlAsync();
            await _navigation.GoBackAsync();
        }

        /// <summary>
        /// Initializes this object with the data specified by <paramref name="param"/>.
        /// </summary>
        /// <param name="param">The initialization data.</param>
        /// <returns>
        /// The task object representing the asynchronous operation.
        /// </returns>
        public virtual async Task InitializeAsync(params Tuple<EstrusCalendarData, AnimalData>[] param)
        {
            // Only the first tuple is used, and a null one leaves the view model empty. An empty
            // array throws IndexOutOfRangeException.
            if (param[0] == null) {
                return;
            }
            // The setters raise PropertyChanged from a thread-pool thread here.
            await Task.Run(() =>
            {
                _estrusCalendarData = param[0].Item1;
                _cattleData = param[0].Item2;
                // Must run after _estrusCalendarData is assigned on the line above.
                _curAnimStat = LocalizationUtil.GetCattleHistoryTranslation(_estrusCalendarData.BreedingStatus);
                MaxDate = DateTime.Now;
                // Any past date can be picked, up to the moment the page opened.
                MinDate = DateTime.MinValue;
                // Setting the date also turns IsOkToRegister on, because a value is present, so
                // registering is allowed right away.
                PregnancyDate = MaxDate;
                return;
            });
        }
    }
}
