// Stand-in for the Android sign-in browser (Chrome Custom Tabs) that OAuthClientDroidModule
// registers as the OIDC client's IBrowser: it opens the start URL without a screen, follows the
// provider's redirects and hands the callback URL back to the client.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.OidcClient.Browser;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Android
{
    public class ChromeCustomTabsBrowser : IBrowser
    {
        public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
        {
            using (var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                var url = new Uri(options.StartUrl);
                for (var hop = 0; hop < 10; hop++)
                {
                    HttpResponseMessage response;
                    try
                    {
                        response = await client.GetAsync(url, cancellationToken);
                    }
                    catch (HttpRequestException e)
                    {
                        return new BrowserResult { ResultType = BrowserResultType.HttpError, Error = e.Message };
                    }

                    // A page that answers without redirecting, such as a sign-in form, ends here
                    // as HttpError, where a browser would show it to the user; of the options,
                    // only StartUrl and EndUrl are read.
                    if (response.Headers.Location == null)
                        return new BrowserResult
                        {
                            ResultType = BrowserResultType.HttpError,
                            Error = $"{(int)response.StatusCode} {response.ReasonPhrase}: no redirect to {options.EndUrl}"
                        };

                    url = new Uri(url, response.Headers.Location);
                    if (url.OriginalString.StartsWith(options.EndUrl, StringComparison.OrdinalIgnoreCase))
                        return new BrowserResult { ResultType = BrowserResultType.Success, Response = url.OriginalString };
                }

                return new BrowserResult { ResultType = BrowserResultType.HttpError, Error = "Too many redirects" };
            }
        }
    }
}
