/*
 * Shows the health records of one animal: it fetches them through the manager, wraps each in a
 * list item view model and switches between the list and an empty-data message. The animal must be
 * supplied through one of the parameterised InitializeAsync overloads before loading, because
 * EarTagNumber and Name read straight from AnimalInfo. Message hub subscriptions made in the
 * constructor reload the list when diagnoses, medicines or favourite treatments change, and
 * Dispose removes them. Commands and item selection navigate to the treatment registry or
 * favourites pages, passing the current animal and, for edits, the loaded diagnosis.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.ItemViewModels;
using IxnoVan.Localizations;
using IxnoVan.Utilities;
using IxnoVan.Webservice.Exceptions;
using VALMELIN;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Utilities;
using Xamarin.Forms;

namespace IxnoVan.ViewModels
{
  public class HealthDataListViewModel : ListViewModelBase<HealthDataListItemViewModel>, IInitializableAsync, IInitializableAsync<AnimalData>, IInitializableAsync<Tuple<AnimalData, bool>>, IDisposable, ISelectableHealthDataItem
  {
    const string UnicodePlus = "\uF055";
    readonly IDiagnosisUtility _diagnosisUtility;
    readonly IHealthDataListManager _manager;
    readonly IExceptionThrowerUtil _exceptionThrowerUtil;
    readonly IDialog _dialog;
    readonly INamedNavigation _navigator;
    readonly IDetailFormatter _detailFormatter;
    readonly IMessageHub _messageHub;
    AsyncCommand _enterTreatmentFavoritesCommand;
    AsyncCommand _registerTreatmentCommand;
    bool _isNoHealthDataMessageShown;
    bool _isHealthDataListShown;
    /// <summary>
    /// Set by the first Dispose call, so later calls return without unsubscribing again.
    /// </summary>
    bool _dispose;
    /// <summary>
    /// Driven by connectivity messages and reset to true on initialisation;
    /// CanEnterTreatmentFavorites does not read it.
    /// </summary>
    bool _isAbleToEnterTreatmentFavorites;

    public HealthDataListViewModel (INamedNavigation navigator, IDialog dialog, IExceptionThrowerUtil exceptionThrowerUtil, IDetailFormatter detailFormatter, IDiagnosisUtility diagnosisUtility, IMessageHub messageHub, IHealthDataListManager manager, IOpenAuthValidationUiHelper openAuthValidationUiHelper) : 
      base (navigator, dialog, messageHub, openAuthValidationUiHelper)
    {
      // navigator, dialog and messageHub reach the base constructor before these null checks run.
      _exceptionThrowerUtil = exceptionThrowerUtil ?? throw new ArgumentNullException(nameof(exceptionThrowerUtil));
      _diagnosisUtility = diagnosisUtility ?? throw new ArgumentNullException(nameof(diagnosisUtility));
      _manager = manager ?? throw new ArgumentNullException(nameof(manager));
      _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
      _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
      _detailFormatter = detailFormatter ?? throw new ArgumentNullException(nameof(detailFormatter));
      _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
      _messageHub.Subscribe<DiagnosisDataSent>(OnDiagnosisDataSentAsync);
      _messageHub.Subscribe<DiagnosisDataDeleted>(OnDiagnosisDataDeletedAsync);
      _messageHub.Subscribe<DiagnosisDataUpdated>(OnDiagnosisDataUpdatedAsync);
      _messageHub.Subscribe<OtherMedicineSent>(OnMedicineChangedAsync);
      _messageHub.Subscribe<StockMedicineSent>(OnMedicineChangedAsync);
      _messageHub.Subscribe<MedicineDeleted>(OnMedicineChangedAsync);
      _messageHub.Subscribe<MedicineUpdated>(OnMedicineChangedAsync);
      _messageHub.Subscribe<InternetConnectionChanged>(OnInternetConnectionChangedAsync);
      _messageHub.Subscribe<TreatmentFromFavoritesSaved>(OnTreatmentFromFavoritesSavedAsync);
    }

    /// <summary>
    /// Null until SetAnimalInfo runs; while it is null, EarTagNumber and Name throw
    /// NullReferenceException.
    /// </summary>
    protected virtual AnimalData AnimalInfo {
      get; private set;
    }

    public virtual string EarTagNumber {
      get {
        return AnimalInfo.EarTagNumber;
      }
    }

    public virtual string Name {
      get {
        return AnimalInfo.Name;
      }
    }

    public virtual string AddIcon {
      get {
        return UnicodePlus;
      }
    }

    public virtual bool IsNoHealthDataMessageShown {
      get {
        return _isNoHealthDataMessageShown;
      }
      set {
        if (_isNoHealthDataMessageShown == value) {
          return;
        }
        _isNoHealthDataMessageShown = value;
        RaisePropertyChanged(nameof(IsNoHealthDataMessageShown));
      }
    }

    public virtual bool IsHealthDataListShown {
      get {
        return _isHealthDataListShown;
      }
      set {
        if (_isHealthDataListShown == value) {
          return;
        }
        _isHealthDataListShown = value;
        RaisePropertyChanged(nameof(IsHealthDataListShown));
      }
    }

    public virtual bool IsAbleToEnterTreatmentFavorites {
      get {
        return _isAbleToEnterTreatmentFavorites;
      }
      set {
        if (_isAbleToEnterTreatmentFavorites == value) {
          return;
        }
        _isAbleToEnterTreatmentFavorites = value;
        RaisePropertyChanged(nameof(IsAbleToEnterTreatmentFavorites));
      }
    }

    /// <summary>
    /// Created on first read and cached, so later reads return the same command instance.
    /// </summary>
    public virtual ICommand RegisterTreatmentCommand {
      get {
        return _registerTreatmentCommand ?? (_registerTreatmentCommand = new AsyncCommand(OnRegisterTreatmentAsync, CanRegisterTreatment));
      }
    }

    public virtual ICommand EnterTreatmentFavoritesCommand {
      get {
        return _enterTreatmentFavoritesCommand ?? (_enterTreatmentFavoritesCommand = new AsyncCommand(OnEnterTreatmentFavoritesAsync, CanEnterTreatmentFavorites));
      }
    }

    public virtual void Dispose ()
    {
      if (_dispose) {
        return;
      }
      _dispose = true;
      // Unsubscribe is keyed by this instance and removes the handlers registered in the
      // constructor for each message type.
      _messageHub.Unsubscribe<DiagnosisDataSent>(this);
      _messageHub.Unsubscribe<DiagnosisDataDeleted>(this);
      _messageHub.Unsubscribe<DiagnosisDataUpdated>(this);
      _messageHub.Unsubscribe<OtherMedicineSent>(this);
      _messageHub.Unsubscribe<StockMedicineSent>(this);
      _messageHub.Unsubscribe<MedicineDeleted>(this);
      _messageHub.Unsubscribe<MedicineUpdated>(this);
      _messageHub.Unsubscribe<InternetConnectionChanged>(this);
      _messageHub.Unsubscribe<TreatmentFromFavoritesSaved>(this);
    }

    public virtual async Task SetHealthDataListAsync ()
    {
      // Clears the bound list before loading so stale rows disappear. If the load fails, this
      // empty list stays and the two visibility flags keep their previous values.
      EntityListItemViewModelList = new System.Collections.ObjectModel.ObservableCollection<HealthDataListItemViewModel>();
      // Hiding first closes any wait dialog already shown before this one opens.
      _dialog.HideWaitDialog();
      _dialog.ShowWaitDialog(VALMELIN.Localizations.Localized.lblWait);
      try {
        // The diagnosis utility is reinitialised on every load, before the item view models that
        // receive it are built.
        _diagnosisUtility.Initialize();
        var dataEntity = await OnAccessingWebserviceAsync(() => { return _manager.GetHealthDataListAsync(EarTagNumber); });
        // A null result from the service is treated as no records.
        var data = dataEntity ?? new System.Collections.Generic.List<HealthData>();
        var list = new System.Collections.Generic.List<HealthDataListItemViewModel>();
        foreach (var item in data) {
          var vm = new HealthDataListItemViewModel(_detailFormatter, _dialog, _diagnosisUtility);
          vm.SetEntity(item);
          list.Add(vm);
        }
        EntityListItemViewModelList = new System.Collections.ObjectModel.ObservableCollection<HealthDataListItemViewModel>(list);
        // After a successful load exactly one flag is true: zero records shows the message, one or
        // more shows the list.
        IsNoHealthDataMessageShown = !EntityListItemViewModelList.Any();
        IsHealthDataListShown = EntityListItemViewModelList.Any();
        RaiseAllPropertyChanged();
      } catch (Exception e) {
        _dialog.HideWaitDialog();
        // If ThrowSpecificExceptions returns instead of throwing, execution falls through to the
        // final HideWaitDialog.
        _exceptionThrowerUtil.ThrowSpecificExceptions(e);
      }
      _dialog.HideWaitDialog();
    }

    protected virtual async Task OnDiagnosisDataSentAsync (DiagnosisDataSent arg)
    {
      if (arg == null) {
        return;
      }
      _dialog.HideWaitDialog();
      // Sent and updated diagnoses show the same success alert before reloading. The alert is
      // awaited, so the reload starts only after its task completes.
      await _dialog.ShowAlertDialogAsync(Localized.msgDiagnosisSuccessfullySent, Localized.titleTreatmentRegistry);
      await SetHealthDataListAsync();
    }

    protected virtual async Task OnDiagnosisDataDeletedAsync (DiagnosisDataDeleted arg)
    {
      if (arg == null) {
        return;
      }
      // Deletions reload without an alert.
      await SetHealthDataListAsync();
    }

    protected virtual async Task OnDiagnosisDataUpdatedAsync (DiagnosisDataUpdated arg)
    {
      if (arg == null) {
        return;
      }
      _dialog.HideWaitDialog();
      await _dialog.ShowAlertDialogAsync(Localized.msgDiagnosisSuccessfullySent, Localized.titleTreatmentRegistry);
      await SetHealthDataListAsync();
    }

    /// <summary>
    /// Typed as object so one method serves the OtherMedicineSent, StockMedicineSent,
    /// MedicineDeleted and MedicineUpdated subscriptions.
    /// </summary>
    protected virtual async Task OnMedicineChangedAsync (object arg)
    {
      if (arg == null) {
        return;
      }
      await SetHealthDataListAsync();
    }

    protected virtual async Task OnInternetConnectionChangedAsync (InternetConnectionChanged arg)
    {
      if (arg == null) {
        return;
      }

      // Only updates the flag; connectivity changes do not reload the list.
      IsAbleToEnterTreatmentFavorites = arg.IsConnected;
      // Awaits an already completed task so the method can stay async without doing asynchronous
      // work.
      await Task.FromResult(false);
    }

    protected virtual bool CanEnterTreatmentFavorites (object arg)
    {
      // Always enabled, whatever the connectivity and whether or not an animal is set.
      return true;
    }

    protected virtual async Task OnEnterTreatmentFavoritesAsync (object arg)
    {
      // AnimalInfo is passed as it is, so it is null if no animal has been supplied yet.
      await _navigator.GoToAsync<AnimalData>("Page-TreatmentFromFavorites", AnimalInfo);
    }

    protected virtual async Task OnTreatmentFromFavoritesSavedAsync (TreatmentFromFavoritesSaved arg)
    {
      if (arg == null) {
        return;
      }
      await SetHealthDataListAsync();
    }

    public virtual async Task InitializeAsync ()
    {
      // Sets up an empty list without loading. This overload never sets AnimalInfo, so
      // SetHealthDataListAsync must not follow it until an animal is supplied.
      EntityListItemViewModelList = new System.Collections.ObjectModel.ObservableCollection<HealthDataListItemViewModel>();
      IsAbleToEnterTreatmentFavorites = true;
      _diagnosisUtility.Initialize();
      await Task.FromResult(false);
    }

    public virtual async Task InitializeAsync (params AnimalData[] param)
    {
      // A null array or a null first element returns without loading; only the first element is
      // used.
      if (param?[0] == null) {
        return;
      }
      AnimalData animalData = param[0];
      SetAnimalInfo(animalData);
      IsAbleToEnterTreatmentFavorites = true;
      await SetHealthDataListAsync();
    }

    public virtual async Task InitializeAsync (params Tuple<AnimalData, bool>[] param)
    {
      if (param?[0] == null) {
        return;
      }
      // Item2 of the tuple is not read.
      AnimalData animalData = param[0].Item1;
      SetAnimalInfo(animalData);
      IsAbleToEnterTreatmentFavorites = true;
      await SetHealthDataListAsync();
    }

    protected virtual void SetAnimalInfo (AnimalData animalData)
    {
      AnimalInfo = animalData;
      // EarTagNumber and Name have no setters, so their change notifications are raised here when
      // their source changes.
      RaisePropertyChanged(nameof(EarTagNumber));
      RaisePropertyChanged(nameof(Name));
    }

    protected virtual bool CanRegisterTreatment(object arg)
    {
      return true;
    }

    protected virtual async Task OnRegisterTreatmentAsync(object arg)
    {
      await RegisterTreatmentAsync();
    }

    async Task RegisterTreatmentAsync()
    {
      await _navigator.GoToAsync<AnimalData>("Page-TreatmentRegistry", AnimalInfo);
    }

    public virtual async Task SelectHealthDataItemAsync (object obj)
    {
      // Anything that is not a HealthDataListItemViewModel, including null, is ignored.
      var vm = obj as HealthDataListItemViewModel;
      if (vm != null) {
        var diagnosisId = vm.DiagnosisId;
        // Loaded outside the try below, so its exceptions are not handled by the DomainException
        // branch.
        var diagnosisData = await GetSubjectDiagnosisDataAsync(diagnosisId);
        try {
          // If either call throws a DomainException, the alert below is shown instead of
          // completing navigation.
          await _manager.InitializeMedicationsAsync(EarTagNumber, diagnosisId);
          await EditRegisteredTreatmentAsync(diagnosisData);
        } catch (DomainException de) {
          // An InvalidMedicineCodeException wrapped as the inner exception gets its own localized
          // message. Any other DomainException shows its own message and short description.
          if (de.InnerException is InvalidMedicineCodeException) {
            _dialog.HideWaitDialog();
            await _dialog.ShowAlertDialogAsync(Localized.msgOldMedicineCode, Localized.titleTreatmentRegistry);
          } else {
            await _dialog.ShowAlertDialogAsync(de.Message, de.ShortDescription);
          }
        }
      }
    }

    async Task EditRegisteredTreatmentAsync(SubjectDiagnosisData diagnosisData)
    {
      // Uses the same route as a new registration. The tuple carries the existing diagnosis, which
      // can be null when loading returned nothing.
      await _navigator.GoToAsync<Tuple<AnimalData, SubjectDiagnosisData>>("Page-TreatmentRegistry", new Tuple<AnimalData, SubjectDiagnosisData>(AnimalInfo, diagnosisData));
    }

    /// <summary>
    /// Handles the wait dialog the same way SetHealthDataListAsync does: hide any open dialog, show
    /// a loading one, and hide it again on both the failure and success paths.
    /// </summary>
    async Task<SubjectDiagnosisData> GetSubjectDiagnosisDataAsync(long diagnosisId)
    {
      SubjectDiagnosisData diagnosisData = null;
      _dialog.HideWaitDialog();
      _dialog.ShowWaitDialog(Localized.waitMsgDiagnosisLoading);
      try {
        diagnosisData = await OnAccessingWebserviceAsync(() => { return _manager.GetSubjectDiagnosisDataAsync(EarTagNumber, diagnosisId); });
      } catch (Exception e) {
        _dialog.HideWaitDialog();
        _exceptionThrowerUtil.ThrowSpecificExceptions(e);
      }
      _dialog.HideWaitDialog();
      // Stays null when ThrowSpecificExceptions returns without throwing.
      return diagnosisData;
    }
  }
}
