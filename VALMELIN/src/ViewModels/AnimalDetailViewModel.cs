/*
 * Shows one animal in two stages: InitializeAsync takes the list's AnimalData and raises change
 * notifications so the ear tag and history state appear at once, then fetches AnimalDetailData
 * through the detail manager behind the base class's sign-in check and notifies again. Each
 * display property turns one detail field into text, dates, weight and gender through the detail
 * formatter and races, yes/no values and states through LocalizationUtil. Until a fetch succeeds
 * the details are an empty object, so bindings read defaults instead of failing. The tap command
 * hands the ear tag to the history page.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Navigation;
using VALMELIN.Utilities;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// Details of one animal of the list, fetched by its ear tag number; tapping the header opens
    /// the animal's history.
    /// </summary>
    public class AnimalDetailViewModel : ViewModelBase, IInitializableAsync<AnimalData>, IDisposable
    {
        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;
        private readonly IAnimalDetailManager _animalDetailManager;
        private readonly IDetailFormatter _detailFormatter;
        private AnimalData _animal;
        /// <summary>
        /// Starts as an empty object so every bound property can read it before the fetch; it is
        /// replaced only by a non-null result.
        /// </summary>
        private AnimalDetailData _detail = new AnimalDetailData();

        public AnimalDetailViewModel(INamedNavigation navigator, IAnimalDetailManager animalDetailManager, IDialog dialog,
            IDetailFormatter detailFormatter, IMessageHub messageHub, IOpenAuthValidationUiHelper openAuthValidationUiHelper)
            : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _animalDetailManager = animalDetailManager ?? throw new ArgumentNullException(nameof(animalDetailManager));
            _detailFormatter = detailFormatter ?? throw new ArgumentNullException(nameof(detailFormatter));
            // The tap handler ignores its argument, so null is passed.
            TapCommand = new VALMELINAsyncCommand(() => OnTappedAsync(null), _dialog);
        }

        public ICommand TapCommand { get; }

        /// <summary>
        /// The details fetched from the service; empty until they have arrived.
        /// </summary>
        public AnimalDetailData AnimalDetailData => _detail;

        /// <summary>
        /// Null until InitializeAsync has run; the ?. keeps bindings from failing before that.
        /// </summary>
        public string EarTagNumber => _animal?.EarTagNumber;

        /// <summary>
        /// Falls back to 0 while no animal is set.
        /// </summary>
        public int CattleHistoryStateValue => _animal?.CattleHistoryState ?? 0;

        /// <summary>
        /// Casts the raw number to CattleHistoryState and translates it; before initialization this
        /// translates the state with value 0.
        /// </summary>
        public string CattleHistoryState => ((CattleHistoryState)CattleHistoryStateValue).GetCattleHistoryTranslation();

        public string Name => _detail.Name;

        public string BirthDate => _detailFormatter.GetLongDateString(_detail.BirthDate);

        public virtual string IsMultipleBirth => LocalizationUtil.GetYesOrNo(_detail.IsMultipleBirth);

        public virtual string Race => LocalizationUtil.GetRaceTranslation((CattleRace)_detail.Race);

        public string RaceColor => LocalizationUtil.GetRaceColorTranslation((CattleRaceColor)_detail.RaceColor);

        public string Gender => _detailFormatter.GetGender((Gender)_detail.Gender);

        public virtual string MotherId => _detail.MotherId;

        public virtual string MotherName => _detail.MotherName;

        public virtual string MotherRace => LocalizationUtil.GetRaceTranslation((CattleRace)_detail.MotherRace);

        public virtual string FatherId => _detail.FatherId;

        public virtual string FatherName => _detail.FatherName;

        /// <summary>
        /// Unlike MotherRace, the father's race is nullable and becomes an empty string when
        /// missing.
        /// </summary>
        public virtual string FatherRace => _detail.FatherRace.HasValue ? LocalizationUtil.GetRaceTranslation((CattleRace)_detail.FatherRace.Value) : string.Empty;

        /// <summary>
        /// A missing husbandry number stays null rather than becoming text.
        /// </summary>
        public string CurrentHusbandry => _detail.CurrentHusbandry?.ToString();

        public string AllYearHusbandry => _detail.AllYearHusbandry?.ToString();

        public string PendulumHusbandry => _detail.PendulumHusbandry?.ToString();

        /// <summary>
        /// Derived from the death date alone.
        /// </summary>
        public string CattleLivingState => LocalizationUtil.GetCattleLivingState(_detail.DeathDate);

        public string BVDState => _detail.BVDState;

        public string BLZState => _detail.BLZState;

        public string BreedOrganisation => _detail.BreedOrganisation.HasValue ? LocalizationUtil.GetBreedOrganisation((CattleBreedingOrganisation)_detail.BreedOrganisation.Value) : string.Empty;

        public string BirthProcess => _detail.BirthProcess.HasValue ? LocalizationUtil.GetBirthProcess((BirthProcess)_detail.BirthProcess.Value) : string.Empty;

        public string BirthWeight => _detailFormatter.GetWeight(_detail.BirthWeight);

        public string IsCastrated => LocalizationUtil.GetYesOrNo(_detail.IsCastrated);

        public string IsPassportDesired => LocalizationUtil.GetYesOrNo(_detail.IsPassportDesired);

        public string GeneticMotherId => _detail.GeneticMotherId;

        public string GeneticMotherInseminationDate => _detailFormatter.GetShortDateString(_detail.GeneticMotherInseminationDate);

        /// <summary>
        /// Shows the list's data at once and the details once the service has answered; a failure
        /// is shown and leaves the details empty.
        /// </summary>
        public virtual async Task InitializeAsync(params AnimalData[] param)
        {
            // A null or empty argument array throws ArgumentException, because null?.Length > 0 is
            // false; only the first animal is used.
            _animal = param?.Length > 0 ? param[0] : throw new ArgumentException("No animal given.", nameof(param));
            // First notification shows the list's ear tag and history state while the details
            // load; the detail properties still read the empty object.
            RaiseAllPropertyChanged();
            await SetAnimalDetailAsync();
            // Second notification publishes the fetched details, or the unchanged earlier ones
            // after a failure.
            RaiseAllPropertyChanged();
        }

        /// <summary>
        /// Fetches the details by the animal's ear tag number; a failure is shown and leaves them
        /// empty.
        /// </summary>
        public virtual async Task SetAnimalDetailAsync()
        {
            try
            {
                // The wait dialog is hidden on every path below, including both failure branches.
                _dialog.ShowWaitDialog(Localized.lblWait);
                // A failed token check yields default, and ?? then keeps the current object, so
                // the bindings never see null.
                _detail = await OnAccessingWebserviceAsync(() => _animalDetailManager.GetAnimalDetailAsync(_animal.EarTagNumber)) ?? _detail;
                _dialog.HideWaitDialog();
            }
            catch (DomainException e)
            {
                // A DomainException supplies its own short description as the alert title; any
                // other exception falls back to the generic unknown-error title.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(e.Message, e.ShortDescription);
            }
            catch (Exception e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(e.Message, Localized.msgUnknownError);
            }
        }

        /// <summary>
        /// Tapping the header opens the animal's history (the history page reads the ear tag and the context).
        /// </summary>
        protected virtual Task OnTappedAsync(object obj) => _navigator.GoToAsync(PageNames.AnimalHistory, EarTagNumber, PageNames.AnimalDetail);

        public virtual void Dispose()
        {
        }
    }
}
