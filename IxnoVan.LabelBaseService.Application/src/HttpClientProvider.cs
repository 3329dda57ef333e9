/*
 * Keeps a single process-wide RestClient and reuses it while the base URL and bearer token stay
 * the same. The static fields are shared by every caller and are not locked. Assigning
 * GetHttpClientFunc replaces how clients are obtained for all callers.
 */
namespace IxnoVan.LabelBaseService.Application.Services
{
    using RestSharp;

    using System;
    using System.Diagnostics.CodeAnalysis;

    [ExcludeFromCodeCoverage]
    internal static class HttpClientProvider
    {
        private static RestClient _restClient;
        private static string _oldBaseUrl;
        private static string _oldToken;

        internal static RestClient GetHttpClient(string url, string token) => GetHttpClientFunc((url, token));

        internal static Func<(string, string), RestClient> GetHttpClientFunc { get; set; }
            = tuple =>
            {
                var (baseUrl, token) = tuple;
                // A cache hit needs an existing client plus an exact ordinal match on both the URL
                // and the token. Changing either one builds a new client.
                if (_restClient is not null
                && string.Equals(_oldBaseUrl, baseUrl, StringComparison.Ordinal)
                && string.Equals(_oldToken, token, StringComparison.Ordinal))
                {
                    return _restClient;
                }

                // Each new client gets a 30000 ms timeout and default headers for the bearer
                // token, JSON content type and the de-CH language.
                _restClient = new RestClient(new RestClientOptions(baseUrl) { MaxTimeout = 30000 })
                    .AddDefaultHeader("Authorization", "Bearer " + token)
                    .AddDefaultHeader("Content-Type", "application/json")
                    .AddDefaultHeader("Accept-Language", "de-CH");

                // The pair is recorded only after the client is built, so the next call with the
                // same URL and token returns this instance.
                _oldBaseUrl = baseUrl;
                _oldToken = token;

                return _restClient;
            };
    }
}
