/*
 * Shows the status details of one animal, either fetched through IAnimalStatusManager for an ear
 * tag number or taken from CattleStateDataV2 that is already loaded. Both InitializeAsync
 * overloads store the data in _animalData and raise change notification for all properties, which
 * read straight from it. Errors during initialization are shown as alert dialogs instead of being
 * thrown.
 */
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using System;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Utilities;

namespace VALMELIN.ViewModels
{
    public class AnimalStatusViewModel : ViewModelBase, IInitializableAsync<string>, IInitializableAsync<CattleStateDataV2>
    {
        private string _earTagNumber;
        private readonly IAnimalStatusManager _animalStatusManager;
        private readonly IDialog _dialog;
        private readonly IDetailFormatter _detailFormatter;
        /// <summary>
        /// Null until an initialization succeeds; the display properties dereference it, so they
        /// require a successful initialization first.
        /// </summary>
        private CattleStateDataV2 _animalData;

        public AnimalStatusViewModel(IAnimalStatusManager animalStatusManager, IDialog dialog, IDetailFormatter detailFormatter,
            INamedNavigation navigator, IMessageHub messageHub, IOpenAuthValidationUiHelper openAuthValidationUiHelper) : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _animalStatusManager = animalStatusManager ?? throw new ArgumentNullException(nameof(animalStatusManager));
            _detailFormatter = detailFormatter ?? throw new ArgumentNullException(nameof(detailFormatter));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
        }

        public virtual async Task InitializeAsync(params string[] param)
        {
            if (param == null || param.Length == 0)
            {
                return;
            }

            // Only the first parameter is used; a blank ear tag leaves the view model unchanged.
            if (!string.IsNullOrWhiteSpace(param[0]))
            {
                _earTagNumber = param[0];

                try
                {
                    _dialog.ShowWaitDialog(Localized.lblWait);

                    _animalData = await OnAccessingWebserviceAsync(() => _animalStatusManager.GetCattleStateAsync(_earTagNumber));
                    // A null result hides the dialog and leaves earlier data and bindings
                    // untouched.
                    if (_animalData == null)
                    {
                        _dialog.HideWaitDialog();
                        return;
                    }
                   
                    // Notifies every binding at once, since all display properties derive from
                    // _animalData.
                    RaiseAllPropertyChanged();
                    _dialog.HideWaitDialog();
                }
                catch (DomainException ex)
                {
                    // Domain errors show their own message and short description.
                    _dialog.HideWaitDialog();
                    _dialog.ShowAlertDialog(ex.Message, ex.ShortDescription);
                }
                catch (Exception)
                {
                    // Any other failure shows a generic unknown-error message.
                    _dialog.HideWaitDialog();
                    _dialog.ShowAlertDialog(Localized.msgUnknownError, Localized.msgNotificationResultTitle);
                }
            }
        }

        public virtual async Task InitializeAsync(params CattleStateDataV2[] param)
        {
            if (param == null || param.Length == 0)
            {
                return;
            }

            var cattleData = param[0];
            if (cattleData == null)
            {
                return;
            }

            try
            {
                // No fetch happens on this path, so any wait dialog still shown is closed.
                _dialog.HideWaitDialog();

                _animalData = cattleData;

                RaiseAllPropertyChanged();

                // Awaits an already completed task, so this overload finishes synchronously.
                await Task.FromResult(false);
            }
            catch (DomainException ex)
            {
                _dialog.HideWaitDialog();
                _dialog.ShowAlertDialog(ex.Message, ex.ShortDescription);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                _dialog.ShowAlertDialog(Localized.msgUnknownError, Localized.msgNotificationResultTitle);
            }
        }


        public string EarTagNumber => _animalData.EarTagNumber;

        /// <summary>
        /// Casts the stored state value to the CattleHistoryState enum to get its translated text.
        /// </summary>
        public string OverallStatus => ((CattleHistoryState)_animalData.CattleHistoryState).GetCattleHistoryTranslation();

        public string Name => _animalData.Name;

        /// <summary>
        /// A missing birth date or age yields an empty string rather than a formatted value.
        /// </summary>
        public string BirthDate => _animalData.CattleBirthDate != null ? _detailFormatter.GetLongDateString(_animalData.CattleBirthDate) : string.Empty;

        public string Age => _animalData.CattleAgeInDays != null ? _detailFormatter.GetAgeInDays(_animalData.CattleAgeInDays) : string.Empty;

        /// <summary>
        /// A null BVD state becomes an empty string; any other value is trimmed.
        /// </summary>
        public string BVDStatus => _animalData.BvdState == null ? string.Empty : _animalData.BvdState.Trim();
    }
}
