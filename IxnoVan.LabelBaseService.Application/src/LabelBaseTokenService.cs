/*
 * Logs in to the label base service and returns the token response. It authenticates with the open
 * auth token from the settings.
 */
namespace IxnoVan.LabelBaseService.Application.Services
{
    using Interfaces;

    using Newtonsoft.Json;

    using Requests;

    using Responses;

    using RestSharp;

    using System;
    using System.Net;
    using System.Threading.Tasks;

    public class LabelBaseTokenService : ILabelBaseTokenService
    {
        private readonly ILabelBaseServiceSettings _settings;

        public LabelBaseTokenService(ILabelBaseServiceSettings settings)
        {
            this._settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        public virtual async Task<TokenResponse> GetTokenAsync(TokenRequest tokenRequest)
        {
            // A new client is built on every call rather than taken from HttpClientProvider,
            // because this request needs the open auth token instead of the label base token.
            // Config must already be set, or the property access fails.
            var restClient = new RestClient(new RestClientOptions(this._settings.Config.Url) { MaxTimeout = 30000 })
                .AddDefaultHeader("Authorization", "Bearer " + this._settings.Config.OpenAuthToken);

            var restRequest = new RestRequest("/api/v1/Login/token", Method.Post)
                .AddBody(JsonConvert.SerializeObject(tokenRequest), "application/json");

            var response = await restClient.ExecutePostAsync(restRequest);
            // A non-200 login yields an empty token response rather than throwing; a login that gets
            // no answer (network, timeout) still throws.
            if (response.StatusCode == 0) throw response.ErrorException;
            // On a 200 the body is deserialized as is, without the empty-string fallback the POST
            // services use for null content.
            return response.StatusCode != HttpStatusCode.OK ? new TokenResponse() : JsonConvert.DeserializeObject<TokenResponse>(response.Content);
        }
    }
}
