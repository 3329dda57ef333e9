/*
 * View model for changing or deleting an existing mating record. InitializeAsync copies the animal
 * data and the own/foreign status from the navigation parameter. It then lets the initialization
 * object load the stored record into this instance, builds the display texts from that record and
 * fetches inbreeding information for the bull. Choosing a new bull reloads that information.
 * Saving hands the instance to the modification handler. Deleting asks for confirmation and then
 * calls the deletion handler on the main thread.
 */
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Utilities;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Managers;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN;
using Xamarin.Essentials.Interfaces;

namespace IxnoVan.ViewModels
{
    public class ZoMatingModificationViewModel : ScViewModelBase, IZoMatingModificationViewModel
       , IInitializableAsync<ZoMatingModificationNavParam>, IOwnOrForeignStatusPresentation, IInitialZoMatingRegistry
    {
        #region Fields

        private readonly IZoAnimalMatingBullSelectionHandler _bullSelection;
        private readonly IZoMatingModificationHandler _zoMatingModifier;
        private readonly IZoMatingModificationInitialization _initialization;
        private readonly IZoMatingModificationDeletionHandler _deletionHandler;
        /// <summary>
        /// Supplies the hereditary defect and inbreeding degree colours for the chosen bull paired
        /// with this animal, used by SetInbreedingInfoAsync.
        /// </summary>
        private readonly IRequestInbreedingDegreeInfoManager _requestInbreedingDegreeInfoManager;

        private string _earTagNumber;
        private string _cattleName;
        private string _cattleHistoryState;
        private DateTime? _inseminationDate;
        private string _valmelinNumberText;
        private bool _isValmelinNumberValid;
        private bool _isUnobserved;
        private DateTime? _inseminationDateTo;
        private string _bullEarTagNumberText;
        /// <summary>
        /// Taken from the navigation parameter in InitializeAsync and only read afterwards.
        /// </summary>
        private AnimalFarmOwnForeignPageStatus _ownForeignPageStatus;

        #endregion

        #region ctor

        public ZoMatingModificationViewModel(
            INamedNavigation navigator,
            IDialog dialog,
            IMessageHub messageHub,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper,
            IZoAnimalMatingBullSelectionHandler animalMatingBullSelection,
            IZoMatingModificationHandler zoMatingModifier,
            IZoMatingModificationInitialization initialization,
            IZoMatingModificationDeletionHandler deletionHandler,
            IMainThread mainThread,
            IRequestInbreedingDegreeInfoManager requestInbreedingDegreeInfoManager)
                : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _initialization = initialization;
            _deletionHandler = deletionHandler;
            _requestInbreedingDegreeInfoManager = requestInbreedingDegreeInfoManager;

            _bullSelection = animalMatingBullSelection;
            _zoMatingModifier = zoMatingModifier;

            // The range is fixed when the instance is built, from 1 Jan 1980 to the end of that
            // day. Example: built at 08:00, any time up to 23:59:59 the same day is allowed. A
            // page left open past midnight keeps the old limit.
            MinInseminationDate = new DateTime(1980, 1, 1);
            MaxInseminationDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);

            _selectBullCommand = new AsyncCommand(OnSelectBullAsync, CanSelectBull);

            _registerZoMatingCommand = new AsyncCommand(OnRegisterZoMatingAsync, CanRegisterZoMating);

            // The command body only opens the confirmation and returns a completed task. The
            // command therefore finishes before the user answers, and deletion happens later from
            // the callback.
            _deleteZoMatingCommand = new AsyncCommand(
                arg =>
                {
                    dialog.HideWaitDialog();
                    dialog.ShowConfirmDialog(
                        Localized.msgWarningDeleteMating,
                        Localized.titleZoMatingModification,
                        VALMELIN.Localizations.Localized.btnCancel,
                        VALMELIN.Localizations.Localized.btnOK,
                        isOk =>
                        {
                            if (!isOk)
                            {
                                return; //cancel, do nothing
                            }

                            // On OK, the deletion is queued on the main thread. The returned task
                            // is not awaited, so the callback returns at once.
                            mainThread.InvokeOnMainThreadAsync(async () => await OnDeleteAsync(arg)); //ok
                        });
                    return Task.CompletedTask;
                },
                CanDelete);
        }

        #endregion

        #region InbreedingInfo

        /// <summary>
        /// Starts as a new model, so the bull text setter and SetInbreedingInfoAsync can call into
        /// it before InitializeAsync has run.
        /// </summary>
        public virtual InbreedingInfoModel InbreedingInfo { get; set; } = new InbreedingInfoModel();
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
                // Setting the same date again returns here, and the end date is kept. Any real
                // change also clears InseminationDateTo and notifies both properties.
                if (_inseminationDate == value) return;

                _inseminationDate = value;
                RaisePropertyChanged(nameof(InseminationDate));

                _inseminationDateTo = null;
                RaisePropertyChanged(nameof(InseminationDateTo));

                if (_registerZoMatingCommand is AsyncCommand regCmd)
                {
                    regCmd?.RaiseCanExecuteChanged();
                }
            }
        }

        #endregion

        #region ValmelinNumber

        /// <summary>
        /// No change notification of its own. It is filled by the initialization object and by
        /// ValmelinNumberText.
        /// </summary>
        public virtual int? ValmelinNumber { get; set; }

        #endregion

        #region MaxInseminationDate

        /// <summary>
        /// Get-only, set once in the constructor.
        /// </summary>
        public virtual DateTime MaxInseminationDate { get; }

        #endregion

        #region MinInseminationDate

        public virtual DateTime MinInseminationDate { get; }

        #endregion

        #region ValmelinNumberText

        public virtual string ValmelinNumberText
        {
            get => _valmelinNumberText;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    ValmelinNumber = null;
                    Set(ref _valmelinNumberText, string.Empty, nameof(ValmelinNumberText));
                    Set(ref _isValmelinNumberValid, true, nameof(IsValmelinNumberValid));
                    return;
                }

                // Invalid input is not stored in _valmelinNumberText, so the field keeps the last valid
                // text. ValmelinNumber is cleared and the field is flagged invalid.
                if (!HusbandryValidation.IsValidHusbandry(value)) //Nothing changed
                {
                    ValmelinNumber = null;
                    Set(ref _isValmelinNumberValid, false, nameof(IsValmelinNumberValid));
                    return;
                }

                Set(ref _valmelinNumberText, value, nameof(ValmelinNumberText));
                Set(ref _isValmelinNumberValid, true, nameof(IsValmelinNumberValid));

                // Only the digits are kept before parsing, so any separators allowed by the
                // validation are ignored. A digit string longer than int can hold makes TryParse
                // fail, and ValmelinNumber becomes null.
                string valmelinNumberString = new string(_valmelinNumberText.ToCharArray().Where(char.IsDigit).ToArray());
                ValmelinNumber = int.TryParse(valmelinNumberString, out var x) ? (int?)x : null;

                if (_registerZoMatingCommand is AsyncCommand regCmd)
                {
                    regCmd?.RaiseCanExecuteChanged();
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
                // The flag is stored first. Switching it off then also clears the end date.
                Set(ref _isUnobserved, value, nameof(IsUnobserved));

                if (value == false)
                {
                    Set(ref _inseminationDateTo, null, nameof(InseminationDateTo));
                }

                if (_registerZoMatingCommand is AsyncCommand regCmd)
                {
                    regCmd?.RaiseCanExecuteChanged();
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

                if (_registerZoMatingCommand is AsyncCommand regCmd)
                {
                    regCmd?.RaiseCanExecuteChanged();
                }
            }
        }

        #endregion

        #region BullEartagCode

        /// <summary>
        /// Checked by CanRegisterZoMating. The initialization object fills it from the stored
        /// record, and InitializeAsync copies it into the display text.
        /// </summary>
        public virtual string BullEartagNumber { get; set; }

        #endregion

        #region BullEarTagNumberText

        public virtual string BullEarTagNumberText
        {
            get => _bullEarTagNumberText;
            set
            {
                // Any null or empty value, including the clearing at the start of
                // OnSelectBullAsync, resets the inbreeding display.
                Set(ref _bullEarTagNumberText, value, nameof(BullEarTagNumberText));

                if (string.IsNullOrEmpty(_bullEarTagNumberText))
                {
                    InbreedingInfo.SetInitialInfo(); //Nothing selected
                }
            }
        }

        #endregion

        #region BreedingBulls

        public virtual IEnumerable<IBreedingBull> BreedingBulls { get; set; }

        #endregion

        #region ForeignOwnPageStatus

        public virtual AnimalFarmOwnForeignPageStatus OwnForeignPageStatus => _ownForeignPageStatus;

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
            // Clearing the text here runs the setter's reset, so old inbreeding colours disappear
            // while the selection is open.
            BullEartagNumber = null;
            BullEarTagNumberText = string.Empty;
            await _bullSelection.SelectBullAsync(this);

            if (!string.IsNullOrWhiteSpace(_bullSelection.SelectedBullEarTagNumber))
            {
                BullEartagNumber = _bullSelection.SelectedBullEarTagNumber;
                BullEarTagNumberText = _bullSelection.SelectedBullEarTagNumber;

                // Inbreeding info is requested only for a non-blank selection. Otherwise the reset
                // from the cleared text stays in place.
                await SetInbreedingInfoAsync();
            }

            if (_registerZoMatingCommand is AsyncCommand regCmd)
            {
                regCmd?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Requests colours for BullEarTagNumberText against this animal's EarTagNumber. Any
        /// exception from the request or from reading its result resets the display to its initial
        /// state and is not passed on, so bull selection and initialization carry on.
        /// </summary>
        protected virtual async Task SetInbreedingInfoAsync()
        {
            try
            {
                var info = await _requestInbreedingDegreeInfoManager.RequestInfoAsync(new InbreedingDegreeInfoRequestParam
                                                                                       {
                                                                                           BullEarTagNumber = BullEarTagNumberText,
                                                                                           EarTagNumber = EarTagNumber
                                                                                       });

                InbreedingInfo.SetInfo(new InbreedingDegreeInfo
                                       {
                                           HereditaryDefectColor = info.HereditaryDefectColor,
                                           InbreedingDegreeColor = info.InbreedingDegreeColor
                                       });
            }
            catch
            {
                InbreedingInfo.SetInitialInfo();
            }
        }
        #endregion

        #region RegisterZoMatingCommand

        private readonly AsyncCommand _registerZoMatingCommand;
        public virtual ICommand RegisterZoMatingCommand => _registerZoMatingCommand;

        protected virtual bool CanRegisterZoMating(object arg)
        {
            // Example: a bull tag with no insemination date keeps saving disabled. The number and
            // the end date do not take part in this check.
            return BullEartagNumber.IsValidString() && _inseminationDate.HasValue;
        }

        protected virtual async Task OnRegisterZoMatingAsync(object arg)
        {
            // Passes the view model itself, so the modification handler reads the edited values.
            await _zoMatingModifier.ModifyZoMatingAsync(this);
        }
        #endregion

        #region DeleteZoMatingCommand

        private readonly AsyncCommand _deleteZoMatingCommand;
        public virtual ICommand DeleteZoMatingCommand => _deleteZoMatingCommand;

        protected virtual bool CanDelete(object arg)
        {
            return true;
        }

        /// <summary>
        /// Reached only through the confirmation callback of the delete command.
        /// </summary>
        protected virtual async Task OnDeleteAsync(object arg)
        {
            await _deletionHandler.DeleteZoMatingAsync();
        }

        #endregion

        #region IInitializable

        /// <summary>
        /// Only the first element of param is read.
        /// </summary>
        public virtual async Task InitializeAsync(params ZoMatingModificationNavParam[] param)
        {

            // These fields are written directly without notification. RaiseAllPropertyChanged at
            // the end publishes them.
            _earTagNumber = param[0].EarTagNumber;
            _cattleName = param[0].CattleName;
            _cattleHistoryState = string.Empty;
            _isValmelinNumberValid = true;

            _ownForeignPageStatus = param[0].OwnForeignStatus;
            BreedingBulls = param[0].BreedingBulls;

            // The initializer fills ValmelinNumber, BullEartagNumber and the dates from the stored
            // record. The text fields below are derived from those values, so this call must come
            // before them.
            await _initialization.InitializeZoMatingModificationAsync(this, param[0].ZoInseminationById);

            // A null number becomes empty text, so the field shows blank rather than null. The
            // text is not checked again by HusbandryValidation here.
            _valmelinNumberText = ValmelinNumber?.ToString() ?? string.Empty;

            // The field is written directly and bypasses the setter's reset. The else branch below
            // resets the inbreeding display itself.
            _bullEarTagNumberText = BullEartagNumber;

            if (!string.IsNullOrWhiteSpace(_bullEarTagNumberText))
            {
                await SetInbreedingInfoAsync();
            }
            else
            {
                InbreedingInfo.SetInitialInfo();
            }

            // All bindings are refreshed once, after the record, the texts and the inbreeding info
            // are in place.
            RaiseAllPropertyChanged();
        }
        #endregion
    }
}
