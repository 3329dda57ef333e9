/*
 * Represents one animal row in a pregnancy list, holding its ear tag, name, displayed answer text
 * and a PregnancyState. Initialize fills the tag and name, and SetPregnancyCommand asks the
 * question through a confirm dialog whose callback records the answer. A negative answer is then
 * checked against the estrus calendar for the same ear tag. If the calendar still reports the
 * animal as pregnant or dried off, the user is alerted.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    public class CattlePregnancyListItemViewModel : ScViewModelBase, ICattlePregnancyListItemViewModel
    {
        private readonly IDialog _dialog;

        private readonly IDomainTaskHandler _taskHandler;

        private readonly IEstrusInfoCalendarManager _estrusInfoCalendarManager;

        private string _earTagNumberText;
        private string _name;
        /// <summary>
        /// Until the user answers, the row shows both localized answer labels joined with a slash.
        /// </summary>
        private string _isPregnantText = Localized.lblAccDocAbortYes + "/" + Localized.lblAccDocAbortNo;
        private AsyncCommand _setPregnancyCommand;

        /// <summary>
        /// Stays NotApplicable until the confirm dialog's callback sets Pregnant or NotPregnant.
        /// </summary>
        public virtual PregnancyState PregnancyState { get; set; } = PregnancyState.NotApplicable;


        public CattlePregnancyListItemViewModel(IDialog dialog, IDomainTaskHandler taskHandler, IEstrusInfoCalendarManager estrusInfoCalendarManager)
        {
            _dialog = dialog;
            _taskHandler = taskHandler;
            _estrusInfoCalendarManager = estrusInfoCalendarManager;
        }

        public virtual string EarTagNumberText
        {
            get => _earTagNumberText;
            set => Set(ref _earTagNumberText, value);
        }

        public virtual string Name 
        { 
            get => _name; 
            set => Set(ref _name, value); 
        }

        public virtual string IsPregnantText
        {
            get => _isPregnantText;
            set => Set(ref _isPregnantText, value);
        }

        /// <summary>
        /// The command is created on first access and cached, so bindings keep getting the same
        /// instance.
        /// </summary>
        public virtual ICommand SetPregnancyCommand => _setPregnancyCommand ?? (_setPregnancyCommand = new AsyncCommand(OnSetPregnancyAsync));

        public virtual void Initialize(string earTagNumberText, string name)
        {
            EarTagNumberText = earTagNumberText;
            Name = name;
        }

        protected virtual async Task OnSetPregnancyAsync()
        {
            await Task.CompletedTask;

            // Clears the displayed answer while the question is open; the dialog callback writes
            // the new one.
            IsPregnantText = string.Empty;

            _dialog.HideWaitDialog();

            _dialog.ShowConfirmDialog(Localized.msgAlertAccDocPregancy, string.Empty,
                Localized.lblAccDocAbortNo, Localized.lblAccDocAbortYes,
                OnConfirmPregnancyStatusSetAsync);
        }

        /// <summary>
        /// State and text are set before the calendar lookup, so a negative answer stays recorded
        /// even when the alert follows.
        /// </summary>
        protected virtual async void OnConfirmPregnancyStatusSetAsync(bool isOk)
        {
            if (isOk)
            {
                IsPregnantText = Localized.lblAccDocAbortYes;
                PregnancyState = PregnancyState.Pregnant;
            }
            else
            {
                IsPregnantText = Localized.lblAccDocAbortNo;
                PregnancyState = PregnancyState.NotPregnant;

                // A "not pregnant" answer is checked against the estrus calendar, and only a
                // calendar that disagrees leads to the alert.
                if (!await IsPregnantAsync())
                {
                    return;
                }
                
                // Clears any wait dialog before the alert is shown.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgAlertAccDocCowIsPregnant, string.Empty);
            }
        }

        protected virtual async Task<bool> IsPregnantAsync()
        {
            // Looks up the calendar by EarTagNumberText, so Initialize must have run first; the
            // lookup goes through the task handler with a verifying-status wait message.
            EstrusCalendarData animalStatus = await _taskHandler.RunSafeAsync(_estrusInfoCalendarManager.GetEstrusInfoCalendarAsync(EarTagNumberText, true),
                string.Empty, Localized.msgWaitVerifyingEstrusPregrnancyStatus);

            // Dried-off animals also count as pregnant here.
            return animalStatus.BreedingStatus 
                   == Domain.Enums.BreedingStatusEnum.Pregnant
                   || animalStatus.BreedingStatus 
                   == Domain.Enums.BreedingStatusEnum.DriedOff;
        }
    }
}
