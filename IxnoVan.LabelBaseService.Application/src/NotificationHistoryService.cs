/*
 * Fetches the label notification history for a profile key through the shared service methods. A
 * non-200 reply is returned as an empty history response.
 */
namespace IxnoVan.LabelBaseService.Application.Services
{
    using Interfaces;

    using Newtonsoft.Json;

    using Resources;

    using Responses;

    using RestSharp;

    using System;
    using System.Net;
    using System.Threading.Tasks;

    public class NotificationHistoryService : INotificationHistoryService
    {
        private readonly IServiceMethods<RestRequest, RestResponse> _serviceMethods;

        public NotificationHistoryService(IServiceMethods<RestRequest, RestResponse> serviceMethods)
        {
            _serviceMethods = serviceMethods ?? throw new ArgumentNullException(nameof(serviceMethods));
        }

        public virtual async Task<NotificationHistoryResponse> GetLabelNotificationHistoryAsync(int profileKey)
        {
            var restRequest = new RestRequest(OperationStringConstants.GetNotificationHistoryByProfileKeyUrl(profileKey));

            var response = await _serviceMethods.GetAsync(restRequest);

            // Unlike the POST services, there is no fallback here for null Content, and Json.NET
            // throws when it is given a null string.
            return response.StatusCode != HttpStatusCode.OK ? new NotificationHistoryResponse() : JsonConvert.DeserializeObject<NotificationHistoryResponse>(response.Content);
        }
    }
}
