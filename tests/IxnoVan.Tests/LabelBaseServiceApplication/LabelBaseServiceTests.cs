/*
 * Runs the label service clients against the fixture's servers. One test has a token request
 * refused for a holding the user does not keep. The other walks the whole chain: OAuth token,
 * label token, profile, production sector, cow label registration and notification history. The
 * settings are configured twice, first with the OAuth token alone to get the label token, then
 * with both tokens for the ServiceMethods that the later clients use.
 */
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.LabelBaseService.Application;
using IxnoVan.LabelBaseService.Application.Services;
using IxnoVan.LabelBaseService.Requests;
using IxnoVan.Tests.Servers;
using Xunit;

namespace IxnoVan.Tests.LabelBaseServiceApplication
{
    /// <summary>The label service clients of IxnoVan.LabelBaseService.Application against the label stand-in of stubs/Servers.</summary>
    public class LabelBaseServiceTests : IClassFixture<ServersFixture>
    {
        /// <summary>
        /// One ServersFixture serves every test of the class, so registrations made by one test
        /// stay on the servers for the others.
        /// </summary>
        private readonly ServersFixture _servers;

        public LabelBaseServiceTests(ServersFixture servers) => _servers = servers;

        [Fact]
        public async Task RefusedLoginGivesAnEmptyTokenResponse()
        {
            var settings = new LabelBaseServiceSettings();
            // The base URL loses its trailing slash because the service paths begin with one.
            settings.Configure(_servers.BaseUrl.TrimEnd('/'), await SignIn.AccessTokenAsync(_servers));

            // 1234565 is a holding that the signed-in user does not keep, so the login is refused.
            var token = await new LabelBaseTokenService(settings).GetTokenAsync(new TokenRequest(3, "key", 1234565));

            Assert.False(token.Success);
            Assert.True(string.IsNullOrEmpty(token.Token));
        }

        [Fact]
        public async Task RegisteredCowLabelIsListedInTheHistoryOfTheProfile()
        {
            var settings = new LabelBaseServiceSettings();
            var url = _servers.BaseUrl.TrimEnd('/');
            var oAuthToken = await SignIn.AccessTokenAsync(_servers);
            settings.Configure(url, oAuthToken);
            var token = await new LabelBaseTokenService(settings).GetTokenAsync(new TokenRequest(3, "key", ServersFixture.Holding));
            Assert.True(token.Success);
            settings.Configure(url, oAuthToken, token.Token);
            var methods = new ServiceMethods(settings);

            var profileKey = (await new LabelBaseProfileService(methods).GetProfileAsync("agate", ServersFixture.Holding)).Key.Value;
            var sector = (await new ProductionSectorService(methods).GetProductionSectorsAsync()).Collection.First();
            var response = await new AddCowLabelRegistrationService(methods, new NoAnalytics())
                .AddCowLabelRegistrationAsync(CowLabelRegistrationRequest.Create(sector.Key, new[] { "CH 120.0001.0001.7", "CH 120.0002.0001.3" }), profileKey);

            Assert.False(response.Success);
            // The overall Success is false as soon as one tag fails. Per tag, the first is
            // accepted and the second refused, and only the accepted tag reaches the history.
            Assert.Equal(new[] { true, false }, response.Collection.Select(c => c.Success));
            var history = await new NotificationHistoryService(methods).GetLabelNotificationHistoryAsync(profileKey);
            Assert.Equal(new[] { "CH 120.0001.0001.7" }, history.Collection.Select(n => n.EarTagNumber));
            Assert.Equal(sector.Key, history.Collection.Single().ProductionSectorKey);
        }
    }
}
