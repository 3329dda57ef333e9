/*
 * Asks the webservice for the mating quality of an animal and a bull, and returns its inbreeding
 * degree and hereditary defect risk as two colour strings.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice;
using IxnoVan.Webservice.Requests;
using System.Threading.Tasks;
using IxnoVan.Domain.Exceptions;
using IxnoVan.Webservice.Exceptions;
using IxnoVan.Webservice.Interfaces;
using Xamarin.Essentials;

namespace IxnoVan.Domain.Managers
{
    public class RequestInbreedingDegreeInfoManager : IRequestInbreedingDegreeInfoManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IIxnoVanWS _ixnoVanWs;

        public RequestInbreedingDegreeInfoManager(IWebserviceConfigurator webserviceConfigurator,
            IIxnoVanWS ixnoVanWs)
        {
            _webserviceConfigurator = webserviceConfigurator;
            _ixnoVanWs = ixnoVanWs;
        }

        public virtual async Task<InbreedingDegreeInfo> RequestInfoAsync(InbreedingDegreeInfoRequestParam requestParam)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();

            // The request is built from the parameter's two ear tags; their getters never return
            // null, so both fields are at least empty strings.
            var matingQualityResponseContract = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _ixnoVanWs.GetMatingQualityAsync(
                    new MatingQualityRequest
                    {
                        BullEarTagNumber = requestParam.BullEarTagNumber, 
                        EarTagNumber = requestParam.EarTagNumber
                    }));
            
            // InbreedingDegree maps to InbreedingDegreeColor and HereditaryDefectRisk to
            // HereditaryDefectColor; null values from the response become empty strings through
            // the setters.
            return new InbreedingDegreeInfo
            {
                InbreedingDegreeColor = matingQualityResponseContract.InbreedingDegree,
                HereditaryDefectColor = matingQualityResponseContract.HereditaryDefectRisk
            };
        }
    }
}
