// Shared by the start programs: points the services that the apps call at the stand-in server on
// this machine (stubs/Servers), named by the SERVICES_HOST environment variable. Each address keeps
// its path and takes that host's scheme, host and port.
using System;
using Taldara.Components.OAuthClient.Extra;
using IdentityModel.OidcClient.Browser;
using VALMELIN.AnimalTracing;

namespace Start
{
    public static class LocalServices
    {
        public static string Host => Environment.GetEnvironmentVariable("SERVICES_HOST") ?? "http://127.0.0.1:5080";

        /// <summary>The address on the services host, e.g. https://idp.example/auth/x/ gives http://127.0.0.1:5080/auth/x/.</summary>
        public static string At(string url) => new Uri(new Uri(Host), new Uri(url).PathAndQuery).ToString();
    }

    /// <summary>The sign-in options with the authority and SAML addresses on the services host.</summary>
    public class LocalOpenAuthClientOptionsSetting : OpenAuthClientOptionsSetting
    {
        public LocalOpenAuthClientOptionsSetting(IBrowser browser) : base(browser)
        {
        }

        public override void SetOpenAuthClientOptions(string authority, string clientId, string clientSecret, string samlTokenUri,
            string logoutRedirectUri, string redirectUri, string samlEndpointAddress)
            => base.SetOpenAuthClientOptions(LocalServices.At(authority), clientId, clientSecret, LocalServices.At(samlTokenUri),
                logoutRedirectUri, redirectUri, LocalServices.At(samlEndpointAddress));
    }

    /// <summary>The animal tracing configuration with its URL on the services host.</summary>
    public class LocalAnimalTracingConfiguration : DefaultAnimalTracingConfiguration
    {
        public LocalAnimalTracingConfiguration(string manufacturerKey, int lcid, string agateNumber, string agatePassword, int? valmelinNumber)
            : base(manufacturerKey, lcid, agateNumber, agatePassword, valmelinNumber)
        {
        }

        public LocalAnimalTracingConfiguration(string prefixEnvironment, string manufacturerKey, int lcid, string agateNumber, string agatePassword,
            string accessToken, int? valmelinNumber)
            : base(prefixEnvironment, manufacturerKey, lcid, agateNumber, agatePassword, accessToken, valmelinNumber)
        {
        }

        public override string URL => LocalServices.At(base.URL);
    }

    public class LocalWebserviceConfigGenerator : IWebserviceConfigGenerator
    {
        public IWebserviceConfiguration GenerateWebServiceConfiguration(string manufacturerKey, int lcid, string agateNumber, string agatePassword,
            int? valmelinNumber)
            => new LocalAnimalTracingConfiguration(manufacturerKey, lcid, agateNumber, agatePassword, valmelinNumber);

        public IWebserviceConfiguration GenerateWebServiceConfiguration(string manufacturerKey, int lcid, string agateNumber, string agatePassword,
            string accessToken, string prefixEnvironment, int? valmelinNumber = null)
            => new LocalAnimalTracingConfiguration(prefixEnvironment, manufacturerKey, lcid, agateNumber, agatePassword, accessToken, valmelinNumber);
    }
}
