using System.Threading.Tasks;

namespace VALMELIN.Domain
{
    /// <summary>
    /// Interface for set the <see cref="ServerEnvironment"/> service
    /// </summary>
    public interface IServerEnvironmentSetter : IServerEnvironmentSetting
    {
        /// <summary>
        /// Sets the environment asynchronous.
        /// </summary>
        /// <param name="serverEnvironmentSetting">The server environment setting.</param>
        Task SetEnvironmentAsync(IServerEnvironmentSetting serverEnvironmentSetting);
    }
}
