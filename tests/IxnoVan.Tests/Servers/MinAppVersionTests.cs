/*
 * Starts its own servers with a minimum app version and asks the webservice client for an access
 * token at two app versions, one below the minimum and one equal to it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Tests.LabelBaseServiceApplication;
using IxnoVan.Webservice.Application;
using IxnoVan.Webservice.Exceptions;
using IxnoVan.Webservice.Values;
using VALMELIN.AnimalTracing;
using Xunit;

namespace IxnoVan.Tests.Servers
{
    /// <summary>The IxnoVan REST stand-in started with a minimum app version (setting MinAppVersion), asked for a token by IxnoVan.Webservice.Application's client.</summary>
    public class MinAppVersionTests
    {
        [Fact]
        public async Task AppBelowTheMinimumVersionIsAskedToUpdateAndOneAtItGetsItsToken()
        {
            ServersFixture servers;
            // The variable is cleared in finally, right after the fixture is built, so only these
            // servers start with the minimum and later fixtures do not.
            Environment.SetEnvironmentVariable("MinAppVersion", "2.0.0");
            try { servers = new ServersFixture(); }
            finally { Environment.SetEnvironmentVariable("MinAppVersion", null); }
            using (servers)
            {
                var oAuthToken = await SignIn.AccessTokenAsync(servers);
                var hostBaseUri = new ServiceEndpointProvider { ["prod"] = servers.BaseUrl }.GetHostBaseUri(null).Endpoint;
                var ws = new IxnoVanWS(new IxnoVanWSParser(new JsonParser()), new NoAnalytics());
                Task<AuthorizationResponse> TokenAsync(string appVersion) => ws.GetAccessTokenRequestAsync(
                    new Dictionary<string, string> { ["manufacturerKey"] = "key", ["AccessToken"] = oAuthToken, ["AppVersion"] = appVersion }, hostBaseUri, "de-CH");

                // Version 1.9.3 is below 2.0.0, so the request throws and the message names the
                // required version. Version 2.0.0 itself is accepted, so the minimum is inclusive.
                var update = await Assert.ThrowsAsync<WebServiceAppVersionException>(() => TokenAsync("1.9.3"));
                Assert.Contains("2.0.0", update.Message);
                Assert.NotNull((await TokenAsync("2.0.0")).AccessToken);
            }
        }
    }
}
