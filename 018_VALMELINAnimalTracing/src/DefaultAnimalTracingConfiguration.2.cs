namespace VALMELIN.AnimalTracing
{
    using System.Linq;

    /// <summary>
    /// Interface defining a service that can generate a correct WCF configuration
    /// for the VALMELIN AnimalTracing Service that is suitable for the current platform.
    /// </summary>
    public interface IWebserviceConfigGenerator
    {
        /// <summary>
        /// Emits a configuration to connect to an Animaltracing Endpoint from VALMELIN.
        /// </summary>
        /// <param name="manufacturerKey">Service key issued by VALMELIN (32 character string)</param>
        /// <param name="lcid">local culture identifier, 1031 for German, 2058 for Italian, 4108 for French</param>
        /// <param name="agateNumber">Agate account username</param>
        /// <param name="agatePassword">Agate account password</param>
        /// <param name="valmelinNumber">9 digit VALMELIN account number</param>
        /// <returns>An object that represents a valid WCF configuration</returns>
        IWebserviceConfiguration GenerateWebServiceConfiguration(string manufacturerKey, int lcid, string agateNumber,
            string agatePassword, int? valmelinNumber);

        /// <summary>
        /// Emits a configuration for accessing the VALMELIN Webservices using
        /// the OAUTH 2.0 Mechanism.
        /// </summary>
        /// <param name="manufacturerKey">Service key issued by VALMELIN (32 character string)</param>
        /// <param name="lcid">local culture identifier for message decoding (1031 for German, 2058 for Italian, 4108 for French)</param>
        /// <param name="agateNumber">Agate account username</param>
        /// <param name="agatePassword">Agate account password</param>
        /// <param name="accessToken">OAuth 2.0 access token that is obtained when logging into the corresponding account
        /// in Cockpit.</param>
        /// <param name="prefixEnvironment">URI Fragment indicating the test environment (e.g. "milch_test", use empty string for production)</param>
        /// <param name="valmelinNumber">optional VALMELIN number for specifying the account</param>
        IWebserviceConfiguration GenerateWebServiceConfiguration(string manufacturerKey, int lcid, string agateNumber,
            string agatePassword, string accessToken, string prefixEnvironment, int? valmelinNumber = null);
    }

    /// <summary>
    /// Holds no state and only forwards to the two DefaultAnimalTracingConfiguration constructors,
    /// so one instance can be shared and reused.
    /// </summary>
    public class VALMELINWebserviceConfigGenerator : IWebserviceConfigGenerator
    {
        /// <inheritdoc />
        public IWebserviceConfiguration GenerateWebServiceConfiguration(string manufacturerKey, int lcid, string agateNumber, string agatePassword,
            int? valmelinNumber)
        {
            // Without an access token this uses the account login only. A null valmelinNumber is passed
            // on unchanged, so the configuration has to cope with a missing account number.
            return new DefaultAnimalTracingConfiguration(manufacturerKey, lcid, agateNumber, agatePassword, valmelinNumber);
        }

        /// <inheritdoc />
        public IWebserviceConfiguration GenerateWebServiceConfiguration(string manufacturerKey, int lcid, string agateNumber, string agatePassword,
            string accessToken, string prefixEnvironment, int? valmelinNumber = null)
        {
            // The constructor takes prefixEnvironment first, unlike this method, which takes it
            // second to last. Reordering the arguments to match would compile, because the
            // neighbouring parameters are also strings, but it would silently swap values.
            return new DefaultAnimalTracingConfiguration(prefixEnvironment, manufacturerKey, lcid, agateNumber, agatePassword, accessToken, valmelinNumber);
        }
    }
}
