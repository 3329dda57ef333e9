/*
 * Resets the animal-tracing configuration through a fluent chain of three calls.
 * ResetAnimalTracingConfiguration starts the reset work at once: it gets a token, loads the
 * current user, creates the configuration, checks the husbandry address and refreshes the
 * selection status. WhenSuccessful attaches follow-up work that runs after the reset. ResetAsync
 * then awaits both on the main thread and turns any failure into one generic alert. The two task
 * properties are the shared state, so the calls must come in that order. Both tasks are already
 * running before ResetAsync is called.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using Taldara.Components.OAuthClient.Extra.Abs;
using Taldara.Components.XamarinForms;
using IxnoVan.Services;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Factory;
using Xamarin.Essentials.Interfaces;

namespace IxnoVan.ViewModels
{
    public class AnimalTracingConfigurationHandler : IAnimalTracingConfigurationHandler
    {
        private readonly IDialog _dialog;
        private readonly IAppContext _appContext;
        private readonly IAuthenticationService _authenticationService;
        private readonly IConfigurationFactory _configurationFactory;
        private readonly IAnimalTracing _animalTracing;
        private readonly IMainThread _mainThread;
        /// <summary>
        /// Holds the started reset task; it is null until ResetAnimalTracingConfiguration is
        /// called, and each call replaces it.
        /// </summary>
        private Task ResetConfigTask { get; set; }

        /// <summary>
        /// Holds the task that awaits the reset and then the follow-up func; it stays null if
        /// WhenSuccessful was never called or was called before any reset.
        /// </summary>
        private Task WhenSuccessfulTask { get; set; }

        public AnimalTracingConfigurationHandler(
            IDialog dialog,
            IAppContext appContext,
            IAuthenticationService authenticationService,
            IConfigurationFactory configurationFactory,
            IAnimalTracing animalTracing,
            IMainThread mainThread)
        {
            _dialog = dialog;
            _appContext = appContext;
            _authenticationService = authenticationService;
            _configurationFactory = configurationFactory;
            _animalTracing = animalTracing;
            _mainThread = mainThread;
        }

        /// <summary>
        /// The reset starts here rather than in ResetAsync, which only observes its outcome;
        /// returning this allows the calls to be chained.
        /// </summary>
        public virtual IAnimalTracingConfigurationHandler ResetAnimalTracingConfiguration()
        {
            ResetConfigTask = ResetConfigTaskFactory();

            return this;
        }

        /// <summary>
        /// StartNew with an async lambda yields a Task&lt;Task&gt;; Unwrap returns a task that
        /// finishes only when the lambda's awaited work has finished, not when the lambda first
        /// yields.
        /// </summary>
        private Task ResetConfigTaskFactory()
        {
            // With no valid selected VALMELIN number, the reset is a completed task and only the later
            // steps in ResetAsync run.
            return _appContext.IsCurrentSelectedValmelinNumberValid
                ? Task.Factory.StartNew(
                    async () =>
                    {
                        // The token is fetched first because CreateConfiguration needs it.
                        var accessTokenAuthResult = await _authenticationService.GetAccessTokenAsync();

                        // User info must be loaded before CurrentUser's numbers are read for the
                        // configuration.
                        await _appContext.InitializeCurrentUserInfoAsync();

                        _configurationFactory.CreateConfiguration(
                            _appContext.CurrentUser.AgateNumber,
                            string.Empty,
                            accessTokenAuthResult.Token,
                            _appContext.CurrentUser.VALMELINNumber,
                            _appContext.Environment.ToString());

                        // This call runs against the configuration just created above.
                        var result = await _animalTracing.GetAnimalHusbandryAddressAsync();

                        // Only code 1 passes. A null at any level of the result makes the
                        // comparison null != 1, so a missing result also throws.
                        if (result?.GetAnimalHusbandryAddressResult?.Result?.Code != 1)
                        {
                            var description = result?.GetAnimalHusbandryAddressResult?.Result?.Description ?? string.Empty;

                            // A missing or empty description falls back to the localized
                            // unknown-error message.
                            throw new DomainException(string.Empty, string.IsNullOrEmpty(description) ? VALMELIN.Localizations.Localized.msgUnknownError : description);
                        }

                        // The selection status is refreshed only after the address check has
                        // passed.
                        await _appContext.InitializeUserValmelinNumberSelectionStatusAsync();
                    }).Unwrap()
                : Task.CompletedTask;
        }

        /// <summary>
        /// func is invoked only after the reset succeeds; it is skipped if no reset was requested first.
        /// </summary>
        public virtual IAnimalTracingConfigurationHandler WhenSuccessful(Func<Task> func)
        {
            if (ResetConfigTask != null)
            {
                WhenSuccessfulTask = RunAfterResetAsync(ResetConfigTask, func);
            }

            return this;
        }

        /// <summary>
        /// If resetTask faults, the await rethrows, func never runs, and the fault surfaces through
        /// WhenSuccessfulTask.
        /// </summary>
        private static async Task RunAfterResetAsync(Task resetTask, Func<Task> func)
        {
            await resetTask;
            await func.Invoke();
        }

        /// <summary>
        /// Awaits the work already started by the chain and shows an alert instead of throwing when
        /// that work fails.
        /// </summary>
        public virtual async Task ResetAsync()
        {
            await _mainThread.InvokeOnMainThreadAsync(
                async () =>
                {
                    try
                    {
                        if (ResetConfigTask != null)
                        {
                            // ConfigureAwait(true) keeps the continuation on the captured context,
                            // which is the main thread here.
                            await ResetConfigTask.ConfigureAwait(true);
                        }

                        // This runs whether or not a reset was requested; any exception it throws
                        // goes to the same alert.
                        _configurationFactory.GetConfiguration();

                        // WhenSuccessfulTask already includes the reset, so awaiting it after
                        // ResetConfigTask does not run the reset a second time.
                        if (WhenSuccessfulTask != null)
                        {
                            await WhenSuccessfulTask;
                        }
                    }
                    catch (Exception e)
                    {
                        _ = e;

                        // A failure in the reset, in GetConfiguration or in the follow-up all
                        // produce this same generic alert under the animal-list title.
                        await _dialog.ShowAlertDialogAsync(VALMELIN.Localizations.Localized.msgUnknownError, Localizations.Localized.titleAnimalList);
                    }
                });
        }
    }
}
