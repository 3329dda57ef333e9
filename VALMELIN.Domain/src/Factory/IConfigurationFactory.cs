using System;
using VALMELIN.AnimalTracing;

namespace VALMELIN.Domain.Factory
{
    /// <summary>
    /// Interface for webservice configuration factory
    /// </summary>
    public interface IConfigurationFactory
    {
        /// <summary>
        /// Creates the configuration object.
        /// </summary>
        /// <param name="agateNumber">The agatenumber.</param>
        /// <param name="agatePassword">The agatepassword.</param>
        /// <param name="valmelinNumber">The tvdnumber.</param>
        [Obsolete("Use the overload method with access token")]
        void CreateConfiguration(string agateNumber, string agatePassword, int? valmelinNumber);

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        IWebserviceConfiguration GetConfiguration();

        /// <summary>
        /// Updates the configuration.
        /// </summary>
        /// <param name="agateNumber">The agatenumber.</param>
        /// <param name="agatePassword">The agatepassword.</param>
        /// <param name="valmelinNumber">The tvdnumber.</param>
        void UpdateConfiguration(string agateNumber, string agatePassword, int? valmelinNumber);

        /// <summary>
        /// Creates the configuration object.
        /// </summary>
        /// <param name="agateNumber">The agatenumber.</param>
        /// <param name="agatePassword">The agatepassword.</param>
        /// <param name="accessToken">The AccessToken</param>
        /// <param name="valmelinNumber">The tvdnumber.</param>
        /// <param name="prefixEnvironment">The prefix environment.</param>
        IConfigurationFactory CreateConfiguration(string agateNumber, string agatePassword, string accessToken, int? valmelinNumber, string prefixEnvironment);
    }
}
