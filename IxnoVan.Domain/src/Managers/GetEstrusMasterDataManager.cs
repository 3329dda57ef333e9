/*
 * Fetches the farm's breeding settings from the webservice and copies them field by field into a
 * domain EstrusMasterData object; a null response gives a null result.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Responses;

namespace IxnoVan.Domain.Managers
{
    public class GetEstrusMasterDataManager : IGetEstrusMasterDataManager
    {
        private readonly IIxnoVanWS _webservice;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        public GetEstrusMasterDataManager(IIxnoVanWS webservice, IWebserviceConfigurator webserviceConfigurator)
        {
            _webservice = webservice;
            _webserviceConfigurator = webserviceConfigurator;
        }

        public virtual async Task<EstrusMasterData> GetEstrusMasterDataAsync()
        {
            // The configuration reset is awaited first, so the request below runs on the default
            // configuration.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // No exception handler wraps this call here. EstrusMasterDataManager and
            // InitializeEstrusMasterDataManager wrap it through IxnoVanWSExceptionHandler, so
            // errors surface in those callers.
            EstrusMasterDataResponse estrusMasterDataResponse = await _webservice.GetEstrusMasterDataAsync();
            if (estrusMasterDataResponse != null)
            {
                // Each of the twelve settings is copied one to one under the same property name. A
                // setting added to the response must be added here and in the save dictionary for
                // it to survive a read and save round trip.
                return new EstrusMasterData()
                {
                    AlarmCalculatedDryOff = estrusMasterDataResponse.AlarmCalculatedDryOff,
                    AlarmCalculatedEstimatedCalving = estrusMasterDataResponse.AlarmCalculatedEstimatedCalving,
                    AlarmCalculatedNextEstrus = estrusMasterDataResponse.AlarmCalculatedNextEstrus,
                    AlarmCalculatedPregnancyControl = estrusMasterDataResponse.AlarmCalculatedPregnancyControl,
                    Birth2FirstEstrus = estrusMasterDataResponse.Birth2FirstEstrus,
                    Calving2Estrus = estrusMasterDataResponse.Calving2Estrus,
                    Estrus2Estrus = estrusMasterDataResponse.Estrus2Estrus,
                    Insemination2DryingOff = estrusMasterDataResponse.Insemination2DryingOff,
                    Insemination2EstimatedCalving = estrusMasterDataResponse.Insemination2EstimatedCalving,
                    Insemination2PregnancyControl = estrusMasterDataResponse.Insemination2PregnancyControl,
                    MinimumWaitingTime = estrusMasterDataResponse.MinimumWaitingTime,
                    PastEventsInActionsCalender = estrusMasterDataResponse.PastEventsInActionsCalender
                };
            }
            else
            {
                // InitializeEstrusMasterDataManager passes this null straight on to the metadata
                // save.
                return null;
            }
        }
    }
}
