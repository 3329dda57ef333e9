/*
 * Sends a cow label deregistration to the label base service and returns the service's reply. The
 * request is serialized to JSON and posted through the shared service methods to a URL built from
 * the profile key. An analytics event is then logged, and the reply is mapped into a typed
 * response.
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

    public class AddCowLabelDeregistrationService : IAddCowLabelDeregistrationService
    {
        private readonly IServiceMethods<RestRequest, RestResponse> _serviceMethods;
        private readonly IWebserviceEventAnalytics _webserviceEventAnalytics;

        public AddCowLabelDeregistrationService(IServiceMethods<RestRequest, RestResponse> serviceMethods, IWebserviceEventAnalytics webserviceEventAnalytics)
        {
            _serviceMethods = serviceMethods ?? throw new ArgumentNullException(nameof(serviceMethods));
            _webserviceEventAnalytics = webserviceEventAnalytics;
        }

        public virtual async Task<AddCowLabelDeregistrationResponse> AddCowLabelDeregistrationAsync(CowLabelDeregistrationRequest requestParam, int labelBaseProfileKey)
        {
            var restRequest = new RestRequest(OperationStringConstants.GetCowLabelDeregistrationByProfileKeyUrl(labelBaseProfileKey)).AddBody(JsonConvert.SerializeObject(requestParam), "application/json");
            var response = await _serviceMethods.PostAsync(restRequest);

            // The event is logged after the POST has returned, whatever status it carried, so
            // failed deregistrations are counted too.
            _webserviceEventAnalytics.WebserviceEventLog("PostCowLabelDeregistration");

            // Any status other than 200 yields an empty response object instead of an error. A 200
            // with no content falls back to an empty string, which Json.NET deserializes to null
            // rather than throwing.
            return response.StatusCode != System.Net.HttpStatusCode.OK ? new AddCowLabelDeregistrationResponse() : JsonConvert.DeserializeObject<AddCowLabelDeregistrationResponse>(response.Content ?? string.Empty);
        }
    }
}
