/*
 * Reads the production sectors of a label organization through the shared service methods. Any
 * non-200 reply becomes an empty sector response.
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

    public class ProductionSectorService : IProductionSectorService
    {
        private readonly IServiceMethods<RestRequest, RestResponse> _serviceMethods;

        public ProductionSectorService(IServiceMethods<RestRequest, RestResponse> serviceMethods)
        {
            _serviceMethods = serviceMethods ?? throw new ArgumentNullException(nameof(serviceMethods));
        }

        /// <summary>
        /// When no key is passed, the default is the same organization key that
        /// LabelBaseProfileService filters profiles by.
        /// </summary>
        public virtual async Task<ProductionSectorResponse> GetProductionSectorsAsync(int labelOrgKey = 1000000100)
        {
            var restRequest = new RestRequest(OperationStringConstants.GetProductionSectorsByLabelOrgKeyUrl(labelOrgKey));

            var response = await _serviceMethods.GetAsync(restRequest);

            return response.StatusCode != HttpStatusCode.OK ? new ProductionSectorResponse() : JsonConvert.DeserializeObject<ProductionSectorResponse>(response.Content);
        }
    }
}
