/*
 * Drives a four-page wizard: InitializeAsync builds one child view model per page through the
 * factory, and CurrentStep then decides which child is active and which navigation directions are
 * enabled. Moving forward checks the current page's IsRequirementValid, hands that page to the
 * parameter wizard's Gather and, on the second page, also caches destination data before
 * advancing. Moving back only lowers the step. Every step change goes through the CurrentStep
 * setter, which resets to step one on any unrecognized value, and the caption is rebuilt after
 * each move. Aborting asks for confirmation and then navigates back.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using IxnoVan.Services;

namespace IxnoVan.ViewModels;

public class AccompanyingDocumentViewModel : ViewModelAbs, IAccompanyingDocumentViewModel, IInitializableAsync<AccompanyingDocumentNavParam>, IDisposable
{
    private readonly INavigationExt _navigator;
    private readonly IDialog _dialog;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDomainTaskHandler _taskHandler;
    private readonly IAccompanyingDocumentDestinationDataCacheManager _destinationDataCacheManager;
    private readonly IAccompanyDocumentParameterWizard _parameterWizard;
    /// <summary>
    /// The four child view models stay null until InitializeAsync runs, so the step logic below
    /// must not run before it.
    /// </summary>
    private IAccompanyingDocument1ViewModel _accompanyingDocument1ViewModel;
    private IAccompanyingDocument2ViewModel _accompanyingDocument2ViewModel;
    private IAccompanyingDocument3ViewModel _accompanyingDocument3ViewModel;
    private IAccompanyingDocument4ViewModel _accompanyingDocument4ViewModel;
    /// <summary>
    /// The commands are created lazily on first read through ??= and reused after that, so bindings
    /// always get the same instance.
    /// </summary>
    private AsyncCommand<int> _navigateBackCommand;
    private AsyncCommand<int> _navigateForwardCommand;
    private AsyncCommand _abortCommand;
    private string _mainCaption;
    private bool _enableNavigateBack;
    private bool _enableNavigateForward;
    /// <summary>
    /// Holds the step as an int cast from AccompanyingDocumentViewSteps. The setter compares
    /// against this value, so writing the field directly skips all side effects.
    /// </summary>
    private int _currentStep;

    public AccompanyingDocumentViewModel(
        INavigationExt navigator,
        IDialog dialog,
        IViewModelFactory viewModelFactory,
        IDomainTaskHandler taskHandler,
        IAccompanyingDocumentDestinationDataCacheManager destinationDataCacheManager,
        IAccompanyDocumentParameterWizard parameterWizard)
    {
        _navigator = navigator;
        _dialog = dialog;
        _viewModelFactory = viewModelFactory;
        _taskHandler = taskHandler;
        _destinationDataCacheManager = destinationDataCacheManager;
        _parameterWizard = parameterWizard;
    }

    public virtual string MainCaption
    {
        get => _mainCaption;
        set => Set(ref _mainCaption, value);
    }

    public virtual bool EnableNavigateBack
    {
        get => _enableNavigateBack;
        set => Set(ref _enableNavigateBack, value);
    }

    public virtual bool EnableNavigateForward
    {
        get => _enableNavigateForward;
        set => Set(ref _enableNavigateForward, value);
    }

    public virtual IAccompanyingDocument1ViewModel AccompanyingDocument1ViewModel => _accompanyingDocument1ViewModel;

    public virtual IAccompanyingDocument2ViewModel AccompanyingDocument2ViewModel => _accompanyingDocument2ViewModel;

    public virtual IAccompanyingDocument3ViewModel AccompanyingDocument3ViewModel => _accompanyingDocument3ViewModel;

    public virtual IAccompanyingDocument4ViewModel AccompanyingDocument4ViewModel => _accompanyingDocument4ViewModel;

    public virtual ICommand NavigateBackCommand => _navigateBackCommand ??= new AsyncCommand<int>(OnNavigateBackAsync);

    public virtual ICommand NavigateForwardCommand => _navigateForwardCommand ??= new AsyncCommand<int>(OnNavigateForwardAsync);

    public virtual int CurrentStep
    {
        get => _currentStep;
        // Runs side effects only on a real change: IsActive flags are updated first, then the back
        // and forward flags. If the value is not a known step, the first of these calls resets to
        // Step1 through this same setter, so the second call already sees a valid step.
        set
        {
            if (_currentStep == value)
            {
                return;
            }

            _currentStep = value;
            RaisePropertyChanged(nameof(CurrentStep));
            ChangeAvailabilityOfAccompanyingDocumentSteps();
            ChangeNavigationCommandAvailabilities();
        }
    }

    /// <summary>
    /// CanAbort always returns true here, so the command is always executable unless a subclass
    /// overrides it.
    /// </summary>
    public virtual ICommand AbortCommand => _abortCommand ??= new AsyncCommand(OnAbortAsync, CanAbort);

    /// <summary>
    /// Needs at least one parameter; only param[0] is used, and it is passed to the first and third
    /// pages.
    /// </summary>
    public virtual async Task InitializeAsync(params AccompanyingDocumentNavParam[] param)
    {
        // Closes any wait dialog that is still open, so only one is shown at a time.
        _dialog.HideWaitDialog();
        _dialog.ShowWaitDialog(Localized.msgWait);

        // Set through the field, not the property, so that the setter does not run while the
        // children are still null. -1 also makes the later assignment of Step1 count as a change,
        // which then triggers the activation and navigation updates.
        _currentStep = -1;
        _accompanyingDocument1ViewModel = (IAccompanyingDocument1ViewModel)await _viewModelFactory.GetInitializedViewModelAsync("Page-AccompanyingDocumentView1", param[0]);
        _accompanyingDocument2ViewModel = (IAccompanyingDocument2ViewModel)await _viewModelFactory.GetInitializedViewModel("Page-AccompanyingDocumentView2");
        _accompanyingDocument3ViewModel = (IAccompanyingDocument3ViewModel)await _viewModelFactory.GetInitializedViewModelAsync("Page-AccompanyingDocumentView3", param[0]);
        _accompanyingDocument4ViewModel = (IAccompanyingDocument4ViewModel)await _viewModelFactory.GetInitializedViewModel("Page-AccompanyingDocumentView4");

        // Runs only after all four children exist, because the setter writes to each child's
        // IsActive.
        CurrentStep = (int)AccompanyingDocumentViewSteps.Step1;
        await _parameterWizard.InitializeAsync();

        // Shows the one-based position out of four; for example, CurrentStep 2 gives "(3/4)".
        MainCaption = $"{Localized.titleAccompanyingDocument} ({CurrentStep + 1}/4)";

        _dialog.HideWaitDialog();
    }

    /// <summary>
    /// Step1 can only go forward, Step4 can only go back, and the middle steps allow both
    /// directions.
    /// </summary>
    protected virtual void ChangeNavigationCommandAvailabilities()
    {
        switch ((AccompanyingDocumentViewSteps)CurrentStep)
        {
            case AccompanyingDocumentViewSteps.Step1:
                EnableNavigateBack = false;
                EnableNavigateForward = true;
                break;
            case AccompanyingDocumentViewSteps.Step2:
            case AccompanyingDocumentViewSteps.Step3:
                EnableNavigateBack = true;
                EnableNavigateForward = true;
                break;
            case AccompanyingDocumentViewSteps.Step4:
                EnableNavigateBack = true;
                EnableNavigateForward = false;
                break;
            default:
                InteractivelyResetToDefaultStep();
                break;
        }
    }

    /// <summary>
    /// Exactly one child is active for each known step, and the other three are switched off.
    /// </summary>
    protected virtual void ChangeAvailabilityOfAccompanyingDocumentSteps()
    {
        switch ((AccompanyingDocumentViewSteps)CurrentStep)
        {
            case AccompanyingDocumentViewSteps.Step1:
                AccompanyingDocument1ViewModel.IsActive = true;
                AccompanyingDocument2ViewModel.IsActive = false;
                AccompanyingDocument3ViewModel.IsActive = false;
                AccompanyingDocument4ViewModel.IsActive = false;
                break;
            case AccompanyingDocumentViewSteps.Step2:
                AccompanyingDocument1ViewModel.IsActive = false;
                AccompanyingDocument2ViewModel.IsActive = true;
                AccompanyingDocument3ViewModel.IsActive = false;
                AccompanyingDocument4ViewModel.IsActive = false;
                break;
            case AccompanyingDocumentViewSteps.Step3:
                AccompanyingDocument1ViewModel.IsActive = false;
                AccompanyingDocument2ViewModel.IsActive = false;
                AccompanyingDocument3ViewModel.IsActive = true;
                AccompanyingDocument4ViewModel.IsActive = false;
                break;
            case AccompanyingDocumentViewSteps.Step4:
                AccompanyingDocument1ViewModel.IsActive = false;
                AccompanyingDocument2ViewModel.IsActive = false;
                AccompanyingDocument3ViewModel.IsActive = false;
                AccompanyingDocument4ViewModel.IsActive = true;
                break;
            default:
                InteractivelyResetToDefaultStep();
                break;
        }
    }

    /// <summary>
    /// arg is the command parameter. The new step is arg - 1 with no range check, so a result
    /// outside the enum is caught by the setter's reset. For example, arg 2 gives step 1 and the
    /// caption "(2/4)".
    /// </summary>
    protected virtual async Task OnNavigateBackAsync(int arg)
    {
        CurrentStep = arg - 1;
        MainCaption = $"{Localized.titleAccompanyingDocument} ({CurrentStep + 1}/4)";

        await Task.CompletedTask;
    }

    /// <summary>
    /// The switch validates the page for CurrentStep, but the new step is computed from arg, so arg
    /// is expected to equal the current step. On a failed check a toast is shown and the step stays
    /// unchanged.
    /// </summary>
    protected virtual async Task OnNavigateForwardAsync(int arg)
    {
        switch ((AccompanyingDocumentViewSteps)CurrentStep)
        {
            case AccompanyingDocumentViewSteps.Step1:
                if (!AccompanyingDocument1ViewModel.IsRequirementValid)
                {
                    _dialog.ShowToast(Localized.msgAlertAccDocNotFilledRequirements, ToastDuration.Long);
                    return;
                }
                _parameterWizard.Gather(AccompanyingDocument1ViewModel);
                break;
            case AccompanyingDocumentViewSteps.Step2:
                if (!AccompanyingDocument2ViewModel.IsRequirementValid)
                {
                    _dialog.ShowToast(Localized.msgAlertAccDocNotFilledRequirements, ToastDuration.Long);
                    return;
                }
                // The destination data is cached through the task handler, which also receives a
                // title and a wait message. The success toast follows once the awaited call
                // returns.
                await _taskHandler.RunSafeAsync(
                    _destinationDataCacheManager.SaveDestinationDataAsync(AccompanyingDocument2ViewModel.DestinationNotificationData),
                    $"{Localized.titleAccDocSelectDestination}",
                    $"{Localized.msgWait}");
                _dialog.ShowToast(Localized.msgDestinationDataSuccessfullyCached, ToastDuration.Long);

                // Gathering happens after caching, so the wizard receives the second page only
                // after the destination data has been saved.
                _parameterWizard.Gather(AccompanyingDocument2ViewModel);
                break;
            case AccompanyingDocumentViewSteps.Step3:
                if (!AccompanyingDocument3ViewModel.IsRequirementValid)
                {
                    _dialog.ShowToast(Localized.msgAlertAccDocNotFilledRequirements, ToastDuration.Long);
                    return;
                }
                _parameterWizard.Gather(AccompanyingDocument3ViewModel);
                break;
            case AccompanyingDocumentViewSteps.Step4:
                // Step4 has no validation, so execution falls through to the increment below.
                break;
            default:
                // Reached only when CurrentStep is not a known step. The message formats arg, not
                // CurrentStep.
                throw new ArgumentOutOfRangeException($"Invalid step: {(AccompanyingDocumentViewSteps)arg}");
        }

        // For example, arg 0 gives step 1 and the caption "(2/4)".
        CurrentStep = arg + 1;
        MainCaption = $"{Localized.titleAccompanyingDocument} ({CurrentStep + 1}/4)";
    }

    /// <summary>
    /// Assigning Step1 re-enters the CurrentStep setter, which reactivates the first page and
    /// updates the navigation flags. Any wait dialog is then hidden so the toast is visible.
    /// </summary>
    protected virtual void InteractivelyResetToDefaultStep()
    {
        CurrentStep = (int)AccompanyingDocumentViewSteps.Step1;
        _dialog.HideWaitDialog();
        _dialog.ShowToast("Invalid step. Reset to step 1.", ToastDuration.Long);
    }

    protected virtual bool CanAbort()
    {
        return true;
    }

    protected virtual async Task OnAbortAsync()
    {
        await Task.CompletedTask;

        // Opens the confirmation dialog and returns without waiting for the answer. The choice
        // arrives later through OnAbortConfirmedAsync.
        _dialog.ShowConfirmDialog(
            Localized.msgAlertAccDocAbort,
            string.Empty,
            Localized.lblAccDocAbortNo,
            Localized.lblAccDocAbortYes,
            OnAbortConfirmedAsync);
    }

    /// <summary>
    /// Callback for the confirm dialog: navigation back happens only when isOk is true, and
    /// declining leaves the wizard as it is.
    /// </summary>
    protected virtual async void OnAbortConfirmedAsync(bool isOk)
    {
        if (isOk)
        {
            await _navigator.GoBackAsync();
        }
    }

    /// <summary>
    /// Only the fourth child is disposed here, and only if it implements IDisposable. Nothing
    /// happens when disposing is false.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            (_accompanyingDocument4ViewModel as IDisposable)?.Dispose();
        }
    }

    /// <summary>
    /// Standard dispose pattern; SuppressFinalize stops a finalizer from running for this instance.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
