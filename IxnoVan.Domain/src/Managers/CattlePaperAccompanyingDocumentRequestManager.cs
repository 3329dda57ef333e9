/*
 * Requests a cattle accompanying document, a PDF plus its document ID, from the animal tracing web
 * service. CreateAsync hands the request task to IxnoVanWSExceptionHandler. The protected method
 * resets the web service configuration, builds the request through the static mapping helpers and
 * sends it. It turns a non-OK processing result into a DomainException that carries the service's
 * description. The internal static helpers copy AccompanyingDocumentRequestParam field by field
 * into the service's request types: cattle, destination, veterinary info and per-animal health
 * entries.
 */
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Exceptions;
using DrateRio.Enumerations;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Utilities;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.ValueObjects;

namespace IxnoVan.Domain.Managers
{
    public class CattlePaperAccompanyingDocumentRequestManager : ICattlePaperAccompanyingDocumentRequestManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        public CattlePaperAccompanyingDocumentRequestManager(
            IAnimalTracing animalTracing,
            IWebserviceConfigurator webserviceConfigurator)
        {
            _animalTracing = animalTracing;
            _webserviceConfigurator = webserviceConfigurator;
        }

        public virtual async Task<AccompanyingDocumentValue> CreateAsync(AccompanyingDocumentRequestParam requestParam)
        {
            // The inner method is invoked here, so the request is already running when the handler
            // receives its task.
            return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(string.Empty, CreateCattlePaperAccompanyingDocumentAsync(requestParam));
        }

        protected virtual async Task<AccompanyingDocumentValue> CreateCattlePaperAccompanyingDocumentAsync(AccompanyingDocumentRequestParam requestParam)
        {
            // The configuration is reset before the service call so the request goes out with the
            // default settings. Moving the reset after the call would leave the request on
            // whatever configuration was current.
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            
            var animalTracingResponse =
                await _animalTracing.CreateCattlePaperAccompanyingDocumentAsync(
                    CreateCattlePaperAccompanyingDocumentRequest(requestParam));

            // A response whose processing result is not OK never reaches the caller as a value.
            // Its description is carried in the DomainException, and no PDF is returned.
            if (!animalTracingResponse.CreateCattlePaperAccompanyingDocumentResult.Result.ProcessingResultIsOk())
            {
                throw new DomainException(string.Empty, animalTracingResponse.CreateCattlePaperAccompanyingDocumentResult.Result.Description);
            }

            return new AccompanyingDocumentValue(
                animalTracingResponse.CreateCattlePaperAccompanyingDocumentResult.PdfDocumentData,
                animalTracingResponse.CreateCattlePaperAccompanyingDocumentResult.DocumentId);
        }

        /// <summary>
        /// Bundles the app and device fields with the nested cattle, destination and veterinary
        /// objects. The nested objects are created anew from requestParam on each call.
        /// </summary>
        internal static CreateCattlePaperAccompanyingDocumentRequest
            CreateCattlePaperAccompanyingDocumentRequest(AccompanyingDocumentRequestParam requestParam) =>
            new CreateCattlePaperAccompanyingDocumentRequest
            {
                AppName = requestParam.AppName,
                AppVersion = requestParam.AppVersion,
                
                LCID = requestParam.LCID,
                ManufacturerKey = requestParam.ManufacturerKey,
                OperatingSystem = requestParam.OperatingSystem,
                Cattle = AccompanyingDocumentLeavingCattle(requestParam),
                TransportDate = requestParam.TransportDate,
                ValmelinNumberOrigin = requestParam.ValmelinNumberOrigin,
                ShowSGFatherInformationOnDocument = requestParam.ShowSGFatherInformationOnDocument,
                Destination = Destination(requestParam),
                VeterinaryInfo = VeterinaryInfo(requestParam),
                Remarks = requestParam.Remarks
            };

        /// <summary>
        /// Produces one CattleData per entry of CattleList, in the same order, each with exactly
        /// one additional property built from that animal's key and value. An empty list gives an
        /// empty array. CattleList must not be null, because Select throws on a null source.
        /// </summary>
        internal static CattleData[] AccompanyingDocumentLeavingCattle(AccompanyingDocumentRequestParam requestParam) =>
            requestParam.CattleList.Select(cow => new CattleData
            {
                Identification = cow.Identification,
                AdditionalProperties = new[]
                {
                    new AdditionalPropertyData
                    {
                        Key = cow.AdditionalPropertyKey,
                        Value = cow.AdditionalPropertyValue
                    }
                }
            }).ToArray();

        /// <summary>
        /// The intended-use value is cast numerically to the service enum with no range check, so a
        /// number without a named member is sent unchanged.
        /// </summary>
        internal static DestinationData Destination(AccompanyingDocumentRequestParam requestParam) =>
            new DestinationData
            {
                AnimalHusbandryName = requestParam.DestinationAnimalHusbandryName,
                AnimalHusbandryStreet = requestParam.DestinationAnimalHusbandryStreet,
                AnimalHusbandryCity = requestParam.DestinationAnimalHusbandryCity,
                AnimalHusbandryZipcode = requestParam.DestinationAnimalHusbandryZipcode,
                IntendedUse = (DrateRio.Enumerations.UsedForDatabase.EnumIntendedUse) requestParam.DestinationIntendedUse,
                VALMELINNumber = requestParam.DestinationVALMELINNumber
            };

        internal static VeterinaryData VeterinaryInfo(AccompanyingDocumentRequestParam requestParam) =>
            new VeterinaryData
            {
                HealthInfos = AccompanyingDocumentHealthInfos(requestParam),
                IsOriginEpidemicFree = requestParam.IsOriginEpidemicFree,
                AreAnimalsHealthy = requestParam.AreAnimalsHealthy,
                AreAnimalsUnmedicated = requestParam.AreAnimalsUnmedicated
            };

        /// <summary>
        /// Maps health entries one to one through HealthData. Like the cattle list, HealthInfos
        /// must not be null.
        /// </summary>
        internal static HealthData[] AccompanyingDocumentHealthInfos(AccompanyingDocumentRequestParam requestParam) =>
            requestParam.HealthInfos.Select(HealthData).ToArray();

        internal static HealthData HealthData(AccompanyingDocumentHealthInfo healthInfo) => new HealthData
        {
            Identification = healthInfo.Identification,
            EventDate = healthInfo.EventDate,
            RecentHealthProblem = healthInfo.RecentHealthProblem,
            MedicamentName = healthInfo.MedicamentName,
            IsMedicatedFood = healthInfo.IsMedicatedFood,
            IsWaitTimeValid = healthInfo.IsWaitTimeValid
        };
    }
}
