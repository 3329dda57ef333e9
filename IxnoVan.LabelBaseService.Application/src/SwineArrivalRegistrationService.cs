/*
 * Submits a swine arrival registration as JSON to a URL built from the profile key. It logs an
 * analytics event and returns the base response contract parsed from the reply.
 */
namespace IxnoVan.LabelBaseService.Application.Services
{
    using Common.Interfaces;

    using Interfaces;

    using Newtonsoft.Json;

    using Requests;

    using Resources;

    using Responses;

    using RestSharp;

    using System;
    using System.Threading.Tasks;

    public class SwineArrivalRegistrationService : ISwineArrivalRegistrationService
    {
        private readonly IServiceMethods<RestRequest, RestResponse> _serviceMethods;
        private readonly IWebserviceEventAnalytics _webserviceEventAnalytics;

        public SwineArrivalRegistrationService(IServiceMethods<RestRequest, RestResponse> serviceMethods, IWebserviceEventAnalytics webserviceEventAnalytics)
        {
            _serviceMethods = serviceMethods ?? throw new ArgumentNullException(nameof(serviceMethods));
            _webserviceEventAnalytics = webserviceEventAnalytics;
        }

        public virtual async Task<ResponseContractBase> SubmitSwineArrivalRegistryAsync(SwineArrivalSubmitRequest swineArrivalSubmitArrivalRegistry, int profileKey)
        {
            var restRequest = new RestRequest(OperationStringConstants.GetSwineArrivalRegistryByProfileKeyUrl(profileKey)).AddBody(JsonConvert.SerializeObject(swineArrivalSubmitArrivalRegistry), "application/json");
            var response = await _serviceMethods.PostAsync(restRequest);

            // Logged after the POST returns, whatever its status.
            _webserviceEventAnalytics.WebserviceEventLog("PostSwineArrivalRegistry");

            // No status check is made, so an error body is parsed just like a success body. Null
            // content becomes an empty string, which gives a null result instead of an exception.
            return JsonConvert.DeserializeObject<ResponseContractBase>(response.Content ?? string.Empty);
        }
    }
}
