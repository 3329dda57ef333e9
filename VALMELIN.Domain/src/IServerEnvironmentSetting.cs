using Taldara.Components.OAuthClient.Extra.Abs;

namespace VALMELIN.Domain
{
    /// <summary>
    /// Interface for setting of the <see cref="ServerEnvironment"/> service
    /// </summary>
    public interface IServerEnvironmentSetting
    {
        /// <summary>
        /// Gets the environment.
        /// </summary>
        ServerEnvironment Environment { get; }
    }
}
