/*
 * Gets the test user's access token by the OAuth authorization code flow. A GET to the auth
 * endpoint answers with a redirect whose Location query carries the code, and a POST to the token
 * endpoint exchanges that code for the JSON access_token. NoAnalytics is a logger that drops every
 * event.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Web;
using IxnoVan.Common.Interfaces;
using IxnoVan.Tests.Servers;

namespace IxnoVan.Tests.LabelBaseServiceApplication
{
    /// <summary>The test user's OAuth access token from the sign-in stand-in (authorization code flow).</summary>
    public static class SignIn
    {
        public static async Task<string> AccessTokenAsync(ServersFixture servers)
        {
            using var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var endpoint = servers.Authority + "protocol/openid-connect/";
            var authorize = await client.GetAsync(endpoint + "auth?client_id=app&redirect_uri=app%3A%2F%2Fcb&response_type=code&state=s&nonce=n&scope=openid");
            var code = HttpUtility.ParseQueryString(authorize.Headers.Location.Query)["code"];
            var token = await client.PostAsync(endpoint + "token", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "authorization_code", ["code"] = code, ["client_id"] = "app", ["redirect_uri"] = "app://cb"
            }));
            return (string)JsonNode.Parse(await token.Content.ReadAsStringAsync())["access_token"];
        }
    }

    public class NoAnalytics : IWebserviceEventAnalytics
    {
        public void WebserviceEventLog(string methodName) { }
    }
}
