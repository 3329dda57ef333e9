/*
 * Extends the base animal detail view model with a second detail source. After the base loads,
 * SetZoCattleDetailAsync replaces race, parent and transponder fields wherever that source
 * supplies a value, and the Is...FromScc flags record which values came from it. When both the IPS
 * function and membership are active, the label sector is then read from the cattle label list.
 * The transponder number comes from the loaded data, is replaced by TransponderNumberChanged
 * messages (subscribed in the constructor, unsubscribed in Dispose) and is edited in a popup.
 * Mother and father ids open a modal page for the parent.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using Rg.Plugins.Popup.Extensions;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using IxnoVan.Utilities;
using VALMELIN;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Utilities;
using VALMELIN.ViewModels;
using Xamarin.Forms;

namespace IxnoVan.ViewModels
{
    public class SCAnimalDetailViewModel : AnimalDetailViewModel, IInitializableAsync<Tuple<AnimalData, AnimalDetailData>>
    {
        private readonly IPageFactory _pageFactory;
        private readonly IAppContext _appContext;
        private readonly IFamilyTreeNavigation _familyTreeNavigation;
        private readonly ICattleLabelBaseDataQueryManager _cattleLabelBaseDataQueryManager;
        private readonly IHashCattleListConfigManager _hashCattleListConfigManager;
        private readonly IDialog _dialog;
        private readonly IExceptionThrowerUtil _exceptionThrowerUtil;
        private readonly ICattleRaceUtility _cattleRaceUtility;
        private readonly ISCAnimalDetailManager _scAnimalDetailManager;
        private readonly INamedNavigation _navigator;
        private readonly IMessageHub _messageHub;
        /// <summary>
        /// Display text for the transponder: the localized no-number label when none is known,
        /// otherwise the same string as _transponderNumber.
        /// </summary>
        private string _transponderCode;
        private string _race;
        private string _flhbStatus;
        private string _brandState;
        private string _motherId;
        private string _motherName;
        private string _motherRace;
        private string _brandStateMother;
        private string _fatherId;
        private string _fatherName;
        private string _fatherRace;
        private string _flhbStateFather;
        /// <summary>
        /// Flags like this one are set to true only when the value shown came from the zo cattle
        /// detail data, not from the base view model.
        /// </summary>
        private bool _isFatherRaceFromScc;
        private bool _isMotherIdFromScc;
        private bool _isMotherRaceFromScc;
        private bool _isFatherIdFromScc;
        private bool _isRaceFromScc;
        private AsyncCommand _transponderNumberCommand;
        /// <summary>
        /// Empty when no transponder is known; it is passed as the current value to the transponder
        /// creation popup.
        /// </summary>
        private string _transponderNumber;
        /// <summary>
        /// Set on the first Dispose so the message hub subscription is removed only once.
        /// </summary>
        private bool _dispose;
        private bool _isEditIconVisible;
        private AsyncCommand _motherIdCommand;
        private AsyncCommand _fatherIdCommand;

        /// <summary>
        /// Every dependency stored here is null-checked. animalDetailManager and detailFormatter go
        /// only to the base class.
        /// </summary>
        public SCAnimalDetailViewModel(IAppContext appContext, INamedNavigation navigator, IAnimalDetailManager animalDetailManager,
            IDialog dialog, IDetailFormatter detailFormatter, IMessageHub messageHub,
            ISCAnimalDetailManager scAnimalDetailManager, ICattleRaceUtility cattleRaceUtility, IExceptionThrowerUtil exceptionThrowerUtil,
            IPageFactory pageFactory, IOpenAuthValidationUiHelper openAuthValidationUiHelper,
            IFamilyTreeNavigation familyTreeNavigation,
            ICattleLabelBaseDataQueryManager cattleLabelBaseDataQueryManager,
            IHashCattleListConfigManager hashCattleListConfigManager)
            : base(navigator, animalDetailManager, dialog, detailFormatter, messageHub, openAuthValidationUiHelper)
        {
            _appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
            _familyTreeNavigation = familyTreeNavigation ?? throw new ArgumentNullException(nameof(familyTreeNavigation));
            _cattleLabelBaseDataQueryManager = cattleLabelBaseDataQueryManager ?? throw new ArgumentNullException(nameof(cattleLabelBaseDataQueryManager));
            _hashCattleListConfigManager = hashCattleListConfigManager ?? throw new ArgumentNullException(nameof(hashCattleListConfigManager));
            _exceptionThrowerUtil = exceptionThrowerUtil ?? throw new ArgumentNullException(nameof(exceptionThrowerUtil));
            _cattleRaceUtility = cattleRaceUtility ?? throw new ArgumentNullException(nameof(cattleRaceUtility));
            _scAnimalDetailManager = scAnimalDetailManager ?? throw new ArgumentNullException(nameof(scAnimalDetailManager));
            _pageFactory = pageFactory ?? throw new ArgumentNullException(nameof(pageFactory));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _isMotherIdFromScc = false;
            // The matching Unsubscribe is in Dispose, so the handler stays registered for this
            // instance until Dispose runs.
            _messageHub.Subscribe<TransponderNumberChanged>(OnTransponderNumberChangedAsync);
        }

        /// <summary>
        /// Gets the flag if the mother id is from the scc.
        /// </summary>
        public virtual bool IsMotherIdFromScc => _isMotherIdFromScc;

        /// <summary>
        /// Gets the flag if the mother race is from the scc.
        /// </summary>
        public virtual bool IsMotherRaceFromScc => _isMotherRaceFromScc;

        /// <summary>
        /// Gets the flag if the father is from the scc.
        /// </summary>
        public virtual bool IsFatherIdFromScc => _isFatherIdFromScc;

        /// <summary>
        /// Gets the flag if the race is from the scc.
        /// </summary>
        public virtual bool IsRaceFromScc => _isRaceFromScc;

        /// <summary>
        /// Gets the transponder code string.
        /// </summary>
        public virtual string TransponderCode => _transponderCode;

        /// <summary>
        /// Gets the transponder number.
        /// </summary>
        public virtual string TransponderNumber => _transponderNumber;

        /// <summary>
        /// Gets the transponder number command.
        /// </summary>
        public virtual ICommand TransponderNumberCommand =>
            _transponderNumberCommand ?? (_transponderNumberCommand = new AsyncCommand(OnTransponderNumberCreationAsync, CanCreateTransponderNumber));

        /// <summary>
        /// Gets the race.
        /// </summary>
        public override string Race => _race;

        /// <summary>
        /// Gets the mother's post number.
        /// </summary>
        public override string MotherId => _motherId;

        /// <summary>
        /// Gets the mother's name.
        /// </summary>
        public override string MotherName => _motherName;

        /// <summary>
        /// Gets the mother's race.
        /// </summary>
        public override string MotherRace => _motherRace;

        /// <summary>
        /// Gets the father's post number.
        /// </summary>
        public override string FatherId => _fatherId;

        /// <summary>
        /// Gets the father's name.
        /// </summary>
        public override string FatherName => _fatherName;

        /// <summary>
        /// Gets the father's race.
        /// </summary>
        public override string FatherRace => _fatherRace;

        /// <summary>
        /// Gets the flhb status.
        /// </summary>
        public virtual string FlhbStatus => _flhbStatus;

        /// <summary>
        /// Gets the brand state.
        /// </summary>
        public virtual string BrandState => _brandState;

        /// <summary>
        /// Gets the brand state of the mother.
        /// </summary>
        public virtual string BrandStateMother => _brandStateMother;

        /// <summary>
        /// Gets the is father race from IxnoVanConnect.
        /// </summary>
        public virtual bool IsFatherRaceFromScc => _isFatherRaceFromScc;

        /// <summary>
        /// Gets the flhb state from the father.
        /// </summary>
        public virtual string FlhbStateFather => _flhbStateFather;

        /// <summary>
        /// Gets the edit icon.
        /// </summary>
        public virtual string EditIcon => "\uF040";

        /// <summary>
        /// Gets or sets the flag if the edit icon is visible.
        /// </summary>
        public virtual bool IsEditIconVisible
        {
            // Unlike the other setters in this code, the setter has no equality check, so every
            // assignment raises PropertyChanged, even with the same value.
            get => _isEditIconVisible;
            set
            {
                _isEditIconVisible = value;
                RaisePropertyChanged(nameof(IsEditIconVisible));
            }
        }

        /// <summary>
        /// A null AnimalDetailData gives a null bool? to GetYesOrNo; if that yields null, the view
        /// shows an empty string.
        /// </summary>
        public override string IsMultipleBirth => (AnimalDetailData?.IsMultipleBirth).GetYesOrNo() ?? string.Empty;

        /// <summary>
        /// Gets the look up Mother command
        /// </summary>
        public virtual ICommand MotherIdCommand =>
            _motherIdCommand ?? (_motherIdCommand = new AsyncCommand(OnLookUpMotherAsync, CanLookupMother));

        /// <summary>
        /// Gets the look up Father command
        /// </summary>
        public virtual ICommand FatherIdCommand =>
            _fatherIdCommand ?? (_fatherIdCommand = new AsyncCommand(OnLookUpFatherAsync, CanLookupFather));

        /// <summary>
        /// Gets the sector name of the cattle.
        /// </summary>
        /// <remarks>
        /// Value is null, if IPS is disabled.
        /// </remarks>
        public virtual string LabelSector { get; set; }

        /// <summary>
        /// Sets the animal detail data.
        /// </summary>
        /// <returns>The task object representing the asynchronous operation.</returns>
        public override async Task SetAnimalDetailAsync()
        {
            // The base must load first: SetZoCattleDetailAsync copies base.Race, base.MotherId and
            // the other base values as fallbacks before overriding them.
            await base.SetAnimalDetailAsync();
            await SetZoCattleDetailAsync();

            // Set label base information, if IPS is enabled and the user is member of SCC
            if (_appContext.IsIpsSuisseFunctionActivated == true && _appContext.IsMembershipActivated)
            {
                // The == true comparison lets only an explicit true for the IPS flag through, and
                // membership must also be active; otherwise LabelSector keeps its current value.
                await SetLabelBaseInformationAsync();
            }
        }

        /// <summary>
        /// Reads the label sector for this animal's ear tag. The result is null when the list is
        /// null or no entry matches. It is empty when IPS is not selected in the list config or a
        /// call fails.
        /// </summary>
        protected virtual async Task SetLabelBaseInformationAsync()
        {
            string labelSector = string.Empty;

            try
            {
                var hashCattleListConfig = await _hashCattleListConfigManager.GetHashCattleListConfigAsync();
                if (hashCattleListConfig.IsIpsSuisseSelected)
                {
                    var cattleLabelBaseEntries = await _cattleLabelBaseDataQueryManager.GetCattleLabelBaseValueListAsync();
                    // The comparison is ordinal and case-sensitive, so ear tags that differ only
                    // in case do not match; with duplicate entries the first one wins.
                    labelSector = cattleLabelBaseEntries?.FirstOrDefault(x => string.Equals(x.EarTagNumber, EarTagNumber, StringComparison.Ordinal))?.SectorName;
                }
            }
            catch (Taldara.Components.Exceptions.DomainException dex)
            {
                // The wait dialog is hidden before the alert so the two never overlap.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(dex.Message, VALMELIN.Localizations.Localized.titleAnimalDetailHead);
            }
            catch (Exception ex)
            {
                ex.GetType();
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, VALMELIN.Localizations.Localized.titleAnimalDetailHead);
            }

            // The value is assigned after the try block, so LabelSector is updated even when an
            // error alert was shown, and then holds the empty default.
            LabelSector = labelSector;
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public override void Dispose()
        {
            // base.Dispose runs on every call; the flag below guards only the unsubscribe from the
            // message hub.
            base.Dispose();
            if (_dispose) { return; }
            _dispose = true;
            _messageHub.Unsubscribe<TransponderNumberChanged>(this);
        }


        /// <summary>
        /// Initializes this object with the data specified by <paramref name="param"/>.
        /// </summary>
        /// <param name="param">The initialization data.</param>
        /// <returns>
        /// The task object representing the asynchronous operation.
        /// </returns>
        public virtual async Task InitializeAsync(params Tuple<AnimalData, AnimalDetailData>[] param)
        {
            // An empty array throws here. A null tuple or a null Item1 returns without
            // initializing anything.
            var obj = param[0];
            if (obj?.Item1 == null) { return; }
            await base.InitializeAsync(obj.Item1);
            // Null-conditional because the command exists only once TransponderNumberCommand has
            // been read. Raising the change makes bound controls ask CanCreateTransponderNumber
            // again after the base initialization.
            _transponderNumberCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Loads the zo cattle detail for the current ear tag, resets every overridable field to
        /// its base or default value, then overlays whatever the detail data supplies.
        /// </summary>
        protected virtual async Task SetZoCattleDetailAsync()
        {
            // Get the zo cattle detail data
            ZoCattleDetailData zoCattleDetail = null;
            try
            {
                // An open wait dialog is hidden first, so only one wait dialog shows.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);
                zoCattleDetail = await OnAccessingWebserviceAsync(() => _scAnimalDetailManager.GetZoCattleDetailAsync(EarTagNumber));
                _dialog.HideWaitDialog();
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();
                // If ThrowSpecificExceptions returns without throwing, execution continues with
                // zoCattleDetail still null, so only the base values and defaults below are used.
                _exceptionThrowerUtil.ThrowSpecificExceptions(ex);
            }

            // These resets run on every load, so values from a previous animal do not survive when
            // the new detail lacks them.
            _transponderCode = Localized.lblNoContinuousNum;
            _transponderNumber = string.Empty;
            _isMotherIdFromScc = false;
            _isMotherRaceFromScc = false;
            _isFatherIdFromScc = false;
            _isFatherRaceFromScc = false;
            _race = base.Race;
            _motherId = base.MotherId;
            _motherName = base.MotherName;
            _motherRace = base.MotherRace;
            _fatherId = base.FatherId;
            _fatherName = base.FatherName;
            _fatherRace = base.FatherRace;

            if (zoCattleDetail != null)
            {
                // Both fields take the same string. For example, a code whose ToString gives
                // "12345" sets the display text and the number to "12345", while a null code keeps
                // the no-number label and the empty number.
                _transponderCode = zoCattleDetail.TransponderCode?.ToString() ?? _transponderCode;
                _transponderNumber = zoCattleDetail.TransponderCode?.ToString() ?? _transponderNumber;

                // A breed code that GetZoCattleRace does not resolve is shown raw, and the race
                // flag stays false.
                var race = _cattleRaceUtility.GetZoCattleRace(zoCattleDetail.BreedCode);
                _race = race != null ? race.RaceDescription : zoCattleDetail.BreedCode;
                _isRaceFromScc = race != null;
                _flhbStatus = IxnoVan.Utilities.LocalizationUtil.GetFlhbStatusTranslation(zoCattleDetail.FlhbStateCode);
                _brandState = zoCattleDetail.BrandState;
                _brandStateMother = zoCattleDetail.BrandStateMother;
                _flhbStateFather = IxnoVan.Utilities.LocalizationUtil.GetFlhbStatusTranslation(zoCattleDetail.FlhbStateCodeFather);

                // Set mother
                if (zoCattleDetail.EarTagNumberMother.IsValidString())
                {
                    _motherId = zoCattleDetail.EarTagNumberMother;
                    _isMotherIdFromScc = true;
                    _motherName = zoCattleDetail.NameMother;
                }

                // Unlike the animal's own race, this flag is set to true even when the lookup
                // fails and the raw breed code is shown.
                if (zoCattleDetail.BreedCodeMother.IsValidString())
                {
                    var zoCattleRaceData = _cattleRaceUtility.GetZoCattleRace(zoCattleDetail.BreedCodeMother);
                    _motherRace = zoCattleRaceData?.RaceDescription ?? zoCattleDetail.BreedCodeMother;
                    _isMotherRaceFromScc = true;
                }

                // Set father
                if (zoCattleDetail.EarTagNumberFather.IsValidString())
                {
                    _fatherId = zoCattleDetail.EarTagNumberFather;
                    _isFatherIdFromScc = true;
                    _fatherName = zoCattleDetail.NameFather;
                }
                // Same rule as for the mother's breed: the flag is true whenever a breed code is
                // present, whether or not it resolves to a description.
                if (zoCattleDetail.BreedCodeFather.IsValidString())
                {
                    var zoCattleRaceData = _cattleRaceUtility.GetZoCattleRace(zoCattleDetail.BreedCodeFather);
                    _fatherRace = zoCattleRaceData?.RaceDescription ?? zoCattleDetail.BreedCodeFather;
                    _isFatherRaceFromScc = true;
                }
            }

            // Raised once here so the edit icon shows only when the user may edit the transponder
            // number.
            IsEditIconVisible = _scAnimalDetailManager.IsPermittedToEditTransponderNumber;

            // The fields above were written directly, with no per-property notification, so one
            // refresh for all properties updates the view.
            RaiseAllPropertyChanged();
        }

        /// <summary>
        /// The foreign-animal check is awaited first because its result travels in the navigation
        /// parameter for the history page.
        /// </summary>
        protected override async Task OnTappedAsync(object obj)
        {
            var isForeignAnimal = await _scAnimalDetailManager.IsForeignAnimalAsync(EarTagNumber);
            await _navigator.GoToAsync<AnimalDetailHistoryNavParam>("Page-AnimalHistory",
                                                                   new AnimalDetailHistoryNavParam(EarTagNumber, isForeignAnimal));
        }

        /// <summary>
        /// Runs on every TransponderNumberChanged message while subscribed. A null message is
        /// ignored.
        /// </summary>
        protected virtual async Task OnTransponderNumberChangedAsync(TransponderNumberChanged arg)
        {
            if (arg == null) { return; }

            // An empty or invalid string resets to the no-number label and an empty number,
            // matching the defaults used when loading.
            if (arg.TransponderNumberStr.IsValidString() != true)
            {
                _transponderCode = Localized.lblNoContinuousNum;
                _transponderNumber = string.Empty;
            }
            else
            {
                _transponderCode = arg.TransponderNumberStr;
                _transponderNumber = arg.TransponderNumberStr;
            }
            // Permission is read again because the edit icon is refreshed together with the new
            // number.
            IsEditIconVisible = _scAnimalDetailManager.IsPermittedToEditTransponderNumber;
            RaisePropertyChanged(nameof(TransponderCode));
            RaisePropertyChanged(nameof(TransponderNumber));
            // Completes synchronously; the method has no other awaited work.
            await Task.FromResult(false);
        }

        /// <summary>
        /// The permission is read from the manager each time the command is queried, so the result
        /// follows the manager's current state.
        /// </summary>
        protected virtual bool CanCreateTransponderNumber(object arg)
        {
            return _scAnimalDetailManager.IsPermittedToEditTransponderNumber;
        }

        protected virtual async Task OnTransponderNumberCreationAsync(object arg)
        {
            // The popup receives the ear tag and the current number, which is empty when no
            // transponder is known.
            var popupPage = await _pageFactory.GetAsync("Page-TransponderNumberCreation", EarTagNumber, _transponderNumber) as Rg.Plugins.Popup.Pages.PopupPage;
            await Application.Current.MainPage.Navigation.PushPopupAsync(popupPage, false);
        }

        protected virtual bool CanLookupFather(object arg)
        {
            return true;
        }

        /// <summary>
        /// A DomainException from the lookup is shown as an invalid-id toast. Any other exception
        /// shows a generic alert.
        /// </summary>
        protected virtual async Task OnLookUpFatherAsync(object arg)
        {
            try
            {
                await LookupParentAsync(FatherId);
            }
            catch (Taldara.Components.Exceptions.DomainException)
            {
                _dialog.HideWaitDialog();
                _dialog.ShowToast(Localized.msgInvalidLookupId);
            }
            catch (Exception ex)
            {
                ex.GetType();
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, VALMELIN.Localizations.Localized.titleAnimalDetailHead);
            }
        }

        protected virtual bool CanLookupMother(object arg)
        {
            return true;
        }

        /// <summary>
        /// Same handling as the father lookup, applied to MotherId.
        /// </summary>
        protected virtual async Task OnLookUpMotherAsync(object arg)
        {
            try
            {
                await LookupParentAsync(MotherId);
            }
            catch (Taldara.Components.Exceptions.DomainException)
            {
                _dialog.HideWaitDialog();
                _dialog.ShowToast(Localized.msgInvalidLookupId);
            }
            catch (Exception ex)
            {
                ex.GetType();
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, VALMELIN.Localizations.Localized.titleAnimalDetailHead);
            }
        }

        /// <summary>
        /// Fetches the parent's detail behind a wait dialog. A result opens it in the modal
        /// overview page, and a null result gives an invalid-id toast. Exceptions reach the calling
        /// command handler.
        /// </summary>
        private async Task LookupParentAsync(string earTagNumber)
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);
            var animalDetailData =
                await OnAccessingWebserviceAsync(() => _scAnimalDetailManager.GetAnimalDetailAsync(earTagNumber));
            _dialog.HideWaitDialog();
            if (animalDetailData != null)
            {
                await _familyTreeNavigation.PushModalAsync("Page-AnimalOverviewModal", animalDetailData);
            }
            else
            {
                _dialog.HideWaitDialog();
                _dialog.ShowToast(Localized.msgInvalidLookupId);
            }
        }
    }
}
