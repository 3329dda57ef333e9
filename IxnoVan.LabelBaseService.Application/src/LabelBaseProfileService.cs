namespace IxnoVan.LabelBaseService.Application.Services
{
    using Interfaces;

    using Newtonsoft.Json;

    using Responses;

    using System;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;

    public class LabelBaseProfileService : ILabelBaseProfileService
    {
        private readonly IServiceMethods<RestSharp.RestRequest, RestSharp.RestResponse> _serviceMethods;

        public LabelBaseProfileService(IServiceMethods<RestSharp.RestRequest, RestSharp.RestResponse> serviceMethods)
        {
            _serviceMethods = serviceMethods ?? throw new ArgumentNullException(nameof(serviceMethods));
        }

        /// <summary>
        /// Gets the key of the first profile of the default label organization; returns an empty response if the request fails
        /// </summary>
        public virtual async Task<ProfileResponse> GetProfileAsync(string agateNumber, int? valmelinNumber)
        {
            // Only the VALMELIN number is checked for null; neither argument is used in the request
            // that follows.
            ValidateValmelinNumber(valmelinNumber);

            var restRequest = new RestSharp.RestRequest("/api/v1/Profiles");

            var response = await _serviceMethods.GetAsync(restRequest);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return new ProfileResponse();
            }

            var profiles = JsonConvert.DeserializeObject<ProfileCollectionResponse>(response.Content);

            // Picks the first profile whose label organization key is 1000000100, the same key
            // used as the default in ProductionSectorService; if none matches, the profile key is
            // null.
            var profileKey = profiles?.Collection?.FirstOrDefault(x => x.LabelOrganization.Key == 1000000100)?.Key;
            return new ProfileResponse(profileKey);
        }

        private static void ValidateValmelinNumber(int? valmelinNumber)
        {
            if (valmelinNumber == null)
            {
                throw new ArgumentNullException(nameof(valmelinNumber));
            }
        }
    }
}
