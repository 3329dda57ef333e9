/*
 * Posts a cow label registration as JSON to a URL built from the profile key, using the shared
 * service methods. It then logs an analytics event and turns the reply into a typed registration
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

    public class AddCowLabelRegistrationService : IAddCowLabelRegistrationService
    {
        private readonly IServiceMethods<RestRequest, RestResponse> _serviceMethods;
        private readonly IWebserviceEventAnalytics _webserviceEventAnalytics;

        public AddCowLabelRegistrationService(IServiceMethods<RestRequest, RestResponse> serviceMethods, IWebserviceEventAnalytics webserviceEventAnalytics)
        {
            _serviceMethods = serviceMethods ?? throw new ArgumentNullException(nameof(serviceMethods));
            _webserviceEventAnalytics = webserviceEventAnalytics;
        }

        public virtual async Task<AddCowLabelRegistrationResponse> AddCowLabelRegistrationAsync(CowLabelRegistrationRequest requestParam, int labelBaseProfileKey)
        {
            var restRequest = new RestRequest(OperationStringConstants.GetCowLabelRegistrationByProfileKeyUrl(labelBaseProfileKey)).AddBody(JsonConvert.SerializeObject(requestParam), "application/json");
            var response = await _serviceMethods.PostAsync(restRequest);

            // Logged once per call after the POST completes, regardless of the status code
            // returned.
            _webserviceEventAnalytics.WebserviceEventLog("PostCowLabelRegistration");

            // A non-200 status gives an empty response object. On a 200, null content becomes an
            // empty string, so the result is null instead of an exception.
            return response.StatusCode != System.Net.HttpStatusCode.OK ? new AddCowLabelRegistrationResponse() : JsonConvert.DeserializeObject<AddCowLabelRegistrationResponse>(response.Content ?? string.Empty);
        }
    }
}
