/*
 * The REST client is checked end to end. It signs in for an OAuth token and exchanges it for a
 * service access token. It then builds the client configuration from both tokens, registers an
 * estrus and reads the estrus history back. The configuration must be set before the register and
 * history calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Tests.LabelBaseServiceApplication;
using IxnoVan.Tests.Servers;
using IxnoVan.Webservice.Application;
using IxnoVan.Webservice.Values;
using Xunit;

namespace IxnoVan.Tests.WebserviceApplication
{
    /// <summary>The IxnoVan web service client of IxnoVan.Webservice.Application against the REST stand-in of stubs/Servers.</summary>
    public class IxnoVanWSTests : IClassFixture<ServersFixture>
    {
        private const string Cow = "CH 120.0001.0002.4";
        private readonly ServersFixture _servers;

        public IxnoVanWSTests(ServersFixture servers) => _servers = servers;

        [Fact]
        public async Task RegisteredEstrusIsReadBackInTheEstrusHistory()
        {
            var oAuthToken = await SignIn.AccessTokenAsync(_servers);
            // The test relies on GetHostBaseUri(null) resolving to the single "prod" entry, which
            // is mapped to the fixture's base URL.
            var hostBaseUri = new ServiceEndpointProvider { ["prod"] = _servers.BaseUrl }.GetHostBaseUri(null).Endpoint;
            var ws = new IxnoVanWS(new IxnoVanWSParser(new JsonParser()), new NoAnalytics());
            var authorization = await ws.GetAccessTokenRequestAsync(new Dictionary<string, string>
            {
                ["manufacturerKey"] = "key", ["AccessToken"] = oAuthToken, ["ValmelinNumber"] = ServersFixture.Holding.ToString()
            }, hostBaseUri, "de-CH");
            // The access token from the exchange and the original OAuth token both go into the
            // configuration used by the later calls.
            ws.SetConfiguration(new DefaultIxnoVanWsConfiguration(authorization.AccessToken, "key", "agate", string.Empty, ServersFixture.Holding, hostBaseUri, "de-CH", oAuthToken));

            var eventDate = DateTime.Today.AddDays(-3);
            // Registered at 10:00 three days ago, yet the lookup below matches the bare date, so
            // the history is expected to report the event date with no time of day.
            await ws.RegisterEstrusAsync(Cow, eventDate.AddHours(10), 2);
            var history = await ws.GetEstrusHistoryAsync(Cow);

            Assert.Equal(Cow, history.EartagNumber);
            var estrus = history.Events.Single(e => e.EventDate == eventDate);
            Assert.Equal(1, estrus.NotificationType.Value);
            Assert.Equal(2, estrus.EstrusCategory.Value);
            // Assert.ThrowsAsync<Exception> requires exactly that type, so the client must throw a
            // plain Exception carrying the server's message.
            var error = await Assert.ThrowsAsync<Exception>(() => ws.GetEstrusHistoryAsync("CH 999.9999.9999.9"));
            Assert.Equal("Unknown ear tag number CH 999.9999.9999.9", error.Message);
        }
    }
}
