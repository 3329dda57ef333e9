/*
 * Switches the server environment: the choice is saved to settings and pushed to the app context.
 * The manager is then updated, the animal tracing service reconfigured, and a confirmation toast
 * shown, in that order.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain;
using IxnoVan.Domain.Interfaces;
using IxnoVan.User_Settings;
using VALMELIN;
using VALMELIN.AppSettings;
using VALMELIN.Localizations;

namespace IxnoVan.ViewModels
{
    public class OpenAuthSetEnvironmentHandler : IOpenAuthSetEnvironmentHandler
    {
        private readonly ISettings _settings;
        private readonly IAppContext _appContext;
        private readonly IDialog _dialog;
        private readonly ISCUserInfoManager _manager;

        public OpenAuthSetEnvironmentHandler(ISettings settings, IAppContext appContext, IDialog dialog, ISCUserInfoManager manager)
        {
            _settings = settings;
            _appContext = appContext;
            _dialog = dialog;
            _manager = manager;
        }

        public virtual async Task SetEnvironmentAsync(VALMELIN.Domain.ServerEnvironment baseEnvironment)
        {
            _settings.ServerEnvironment = baseEnvironment;

            // The app context receives the value read back from settings after storing it.
            _appContext.SetServerEnvironment(_settings.ServerEnvironment);

            await _manager.SetEnvironmentAsync(_appContext);

            // Uses the enum's name, matching how the login view model configures the service on
            // start.
            _manager.ConfigureAnimalTracingIntegrationService(baseEnvironment.ToString());

                _dialog.ShowToast($"Server environment is set to {baseEnvironment}.",
                    Taldara.Components.Portable.ToastNotificationType.Info);
        }
    }
}
