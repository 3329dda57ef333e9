/*
 * Reads and writes the chosen server environment through the app settings. The getter asks the
 * settings on every read and keeps no cache.
 */
using System;
using System.Threading.Tasks;
using VALMELIN.AppSettings;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Keeps the server environment in the app settings, so it survives a restart.
    /// </summary>
    public class ServerEnvironmentSetter : IServerEnvironmentSetter
    {
        private readonly ISettings _settings;

        public ServerEnvironmentSetter(ISettings settings)
        {
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        public virtual ServerEnvironment Environment => _settings.ServerEnvironment;

        public virtual Task SetEnvironmentAsync(IServerEnvironmentSetting serverEnvironmentSetting)
        {
            if (serverEnvironmentSetting == null)
            {
                throw new ArgumentNullException(nameof(serverEnvironmentSetting));
            }

            // The environment is the only value stored; this method does not apply the OAuth
            // client options.
            _settings.ServerEnvironment = serverEnvironmentSetting.Environment;

            // The write is synchronous, and the completed task only meets the async signature.
            return Task.CompletedTask;
        }
    }
}
