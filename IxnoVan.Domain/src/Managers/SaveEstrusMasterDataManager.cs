/*
 * Packs the breeding settings into a name-to-value dictionary and sends it to the webservice after
 * resetting the configuration to its default.
 */
using System.Collections.Generic;
using IxnoVan.Domain.DataObjects;
 using IxnoVan.Domain.Interfaces;
 using IxnoVan.Webservice.Interfaces;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    public class SaveEstrusMasterDataManager : ISaveEstrusMasterDataManager
    {
        private readonly IIxnoVanWS _webservice;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        public SaveEstrusMasterDataManager(IIxnoVanWS webservice, IWebserviceConfigurator webserviceConfigurator)
        {
            _webservice = webservice;
            _webserviceConfigurator = webserviceConfigurator;
        }

        public virtual async Task SaveEstrusMasterDataAsync(EstrusMasterData masterData)
        {
            // The keys match the EstrusMasterData property names, and the values are boxed as
            // object. The dictionary is built before any webservice work, so a null masterData
            // throws here before any call is made.
            Dictionary<string, object> param = new Dictionary<string, object>
            {
                { "AlarmCalculatedDryOff", masterData.AlarmCalculatedDryOff },
                { "AlarmCalculatedEstimatedCalving", masterData.AlarmCalculatedEstimatedCalving },
                { "AlarmCalculatedNextEstrus", masterData.AlarmCalculatedNextEstrus },
                { "AlarmCalculatedPregnancyControl", masterData.AlarmCalculatedPregnancyControl },
                { "Birth2FirstEstrus", masterData.Birth2FirstEstrus },
                { "Calving2Estrus", masterData.Calving2Estrus },
                { "Estrus2Estrus", masterData.Estrus2Estrus },
                { "Insemination2DryingOff", masterData.Insemination2DryingOff },
                { "Insemination2EstimatedCalving", masterData.Insemination2EstimatedCalving },
                { "Insemination2PregnancyControl", masterData.Insemination2PregnancyControl },
                { "MinimumWaitingTime", masterData.MinimumWaitingTime },
                { "PastEventsInActionsCalender", masterData.PastEventsInActionsCalender }
            };

            // Awaited before the save, so the dictionary goes out under the default configuration.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // No exception handler wraps this call here. EstrusMasterDataManager wraps it and
            // writes the local metadata copy only after it completes.
            await _webservice.SaveEstrusMasterDataAsync(param);
        }
    }
}
