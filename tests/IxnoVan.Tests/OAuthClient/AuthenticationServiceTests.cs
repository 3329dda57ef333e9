/*
 * Wires the sign-in components into an Autofac container, points their OAuth options at the
 * fixture's authority and SAML token address, and resolves the authentication service that both
 * tests use. The tests cast that one service to ILogOnAuthentication, ISamlProvider and
 * ILogOutAuthentication, so it must implement all three. Tokens are kept in SecureStorage between
 * calls: login stores them, GetAccessTokenAsync reads and refreshes them, and after logout no
 * refresh is possible.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using DrateRio.Xamarin.OAuthClient.Platforms.Android;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using IdentityModel.OidcClient.Browser;
using IxnoVan.Tests.Servers;
using Taldara.Components.OAuthClient.Extra;
using Taldara.Components.OAuthClient.Extra.Abs;
using Xamarin.Essentials;
using Xunit;

namespace IxnoVan.Tests.OAuthClient
{
    /// <summary>Sign-in through Taldara.Components.OAuthClient.Extra's AuthenticationService over DrateRio.Xamarin.OAuthClient.Platforms.Common's facade against the sign-in stand-in.</summary>
    public class AuthenticationServiceTests : IClassFixture<ServersFixture>
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own
        /// container and service while sharing the fixture's servers.
        /// </summary>
        private readonly IAuthenticationService _service;

        public AuthenticationServiceTests(ServersFixture servers)
        {
            // As OAuthClientDroidModule does: the browser, then the helper module.
            var builder = new ContainerBuilder();
            builder.RegisterType<ChromeCustomTabsBrowser>().As<IBrowser>();
            builder.RegisterModule<OAuthClientHelperModule>();
            var container = builder.Build();
            // The SAML token address is BaseUrl plus saml/token, so BaseUrl ends with a slash. The
            // last address reappears inside the SAML assertion.
            container.Resolve<IOpenAuthClientOptionsSetting<OAuthClientOptions>>().SetOpenAuthClientOptions(
                servers.Authority, "ixnovan", "secret", servers.BaseUrl + "saml/token",
                "ch.aldero.ixnovan://logout", "ch.aldero.ixnovan://login", "https://animaltracing.test/");
            _service = container.Resolve<IAuthenticationService>();
        }

        [Fact]
        public async Task SignInGivesTheUserItsAccessTokenAndAParsedSamlToken()
        {
            var login = await ((ILogOnAuthentication)_service).LoginAsync();
            Assert.False(login.HasError, login.ErrorMessage);
            Assert.Equal(("1000001", "Anna", "Muster"), (login.AgateNumber, login.FirstName, login.LastName));

            var token = await _service.GetAccessTokenAsync();
            Assert.True(token.IsCredible, token.ErrorMessage);
            Assert.Equal(ServersFixture.TestUser, token.AgateNumber);
            Assert.True(token.ValidTo > DateTime.Now);

            var saml = await ((ISamlProvider)_service).GetSamlAsync();
            Assert.False(saml.HasError, saml.ErrorMessage);
            Assert.Equal((ServersFixture.TestUser, "Anna", "Muster"), (saml.AgateNumber, saml.FirstName, saml.LastName));
            Assert.Contains("https://animaltracing.test/", saml.SamlAssertion);
        }

        [Fact]
        public async Task ExpiredAccessTokenIsRefreshedAndSignOutEndsTheSession()
        {
            Assert.False((await ((ILogOnAuthentication)_service).LoginAsync()).HasError);
            var refreshToken = await SecureStorage.GetAsync("RefreshToken");
            // Moving the stored validity to one minute ahead, in round-trip format, makes the next
            // GetAccessTokenAsync refresh, and the changed refresh token then proves that it did.
            await SecureStorage.SetAsync("AccessTokenValidity", DateTimeOffset.Now.AddMinutes(1).ToString("O"));

            var token = await _service.GetAccessTokenAsync();
            Assert.True(token.IsCredible, token.ErrorMessage);
            Assert.NotEqual(refreshToken, await SecureStorage.GetAsync("RefreshToken"));

            Assert.False((await ((ILogOutAuthentication)_service).LogoutAsync()).HasError);
            var afterLogout = await _service.GetAccessTokenAsync();
            // After logout the error code is compared as an int against NoRefreshPossible.
            Assert.Equal((int)OAuthErrorCode.NoRefreshPossible, afterLogout.OAuthErrorCode);
        }
    }
}
