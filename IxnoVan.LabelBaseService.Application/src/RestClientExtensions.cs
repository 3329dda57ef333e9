/*
 * Sends each HTTP verb through a static delegate property instead of calling RestSharp directly.
 * Each extension method only invokes its delegate, so assigning a property changes that verb for
 * every caller in the process. The defaults forward to RestClient's own async methods.
 */
using RestSharp;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace IxnoVan.LabelBaseService.Application.Services
{
    [ExcludeFromCodeCoverage]
    internal static class RestClientExtensions
    {
        /// <summary>
        /// This is the only delegate that takes the Method explicitly. ServiceMethods uses it for
        /// POST only.
        /// </summary>
        internal static Func<RestClient, RestRequest, Method, Task<RestResponse>> IndirectExecuteFunc { get; set; }
            = (client, request, method) => client.ExecuteAsync(request, method);

        internal static Task<RestResponse> IndirectExecuteAsync(this RestClient client, RestRequest request, Method method)
            => IndirectExecuteFunc(client, request, method);

        /// <summary>
        /// The GET, PUT and DELETE delegates call the matching RestSharp helper on the client, not
        /// the general execute path.
        /// </summary>
        internal static Func<RestClient, RestRequest, Task<RestResponse>> IndirectGetFunc { get; set; }
            = (client, request) => client.GetAsync(request);

        internal static Task<RestResponse> IndirectGetAsync(this RestClient client, RestRequest request)
            => IndirectGetFunc(client, request);

        internal static Func<RestClient, RestRequest, Task<RestResponse>> IndirectPutFunc { get; set; }
            = (client, request) => client.PutAsync(request);

        internal static Task<RestResponse> IndirectPutAsync(this RestClient client, RestRequest request)
            => IndirectPutFunc(client, request);

        internal static Func<RestClient, RestRequest, Task<RestResponse>> IndirectDeleteFunc { get; set; }
            = (client, request) => client.DeleteAsync(request);

        internal static Task<RestResponse> IndirectDeleteAsync(this RestClient client, RestRequest request)
            => IndirectDeleteFunc(client, request);
    }
}
