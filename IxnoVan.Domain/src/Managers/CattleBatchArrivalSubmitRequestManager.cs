/*
 * Sends an arrival notification for a batch of ear tags to the animal tracing service. When
 * breeding attributes are supplied, it then sends a breeding attribute batch for the animals whose
 * arrival was accepted. The flow resets the web service configuration, builds the arrival array
 * from the ear tags, the date and the digits of the origin husbandry, and sends it inside the
 * shared exception handler. Both service answers are then wrapped in a
 * CattleBatchArrivalNotificationDomainResponse. The attribute request is built from the arrival
 * answer, so the two calls must stay in this order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;

namespace IxnoVan.Domain.Managers
{
    public class CattleBatchArrivalSubmitRequestManager : ICattleBatchArrivalSubmitRequestManager
    {
        /// <summary>
        /// Service result code for an accepted arrival item.
        /// </summary>
        private const int Success = 1;

        private readonly IAnimalTracing _animalTracing;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IMessageHub _messageHub;

        public CattleBatchArrivalSubmitRequestManager(
            IAnimalTracing animalTracing, 
            IWebserviceConfigurator webserviceConfigurator,
            IMessageHub messageHub)
        {
            _webserviceConfigurator = webserviceConfigurator;
            _animalTracing = animalTracing;
            _messageHub = messageHub;
        }
        
        public virtual async Task<CattleBatchArrivalNotificationDomainResponse> SubmitCattleBatchArrivalAsync(
            IEnumerable<string> earTagNumbers,
            System.DateTime arrivalDate,
            string originHusbandry,
            CattleBreedingAttributesWriteBatchRequest cattleBreedingAttributesWriteBatchRequest)
        {
            // The configuration is reset before any request is built; the origin husbandry is
            // parsed to an int here, outside the exception handler.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);
            var cattleArrivalDataArray = CreateCattleArrivalDataArrayRequestParameter(earTagNumbers, arrivalDate, OriginHusbandryParsingHelper.ParseOriginHusbandryNumber(originHusbandry));
            
            var notificationResponse = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(SubmitNotificationAsync(cattleArrivalDataArray, cattleBreedingAttributesWriteBatchRequest));
            
            // No message goes out when every item failed, when the details list was empty or when
            // it was missing; the caller still gets the response object.
            if(notificationResponse.HasSuccessfulArrivalNotificationSent)
            {
                // The message carries whether all items succeeded and the combined text. Example:
                // if one of three ear tags is rejected, it is sent with false and a text listing
                // all three results.
                await _messageHub.SendAsync(new SubmitCattleBatchArrivalNotificationResultMessage(notificationResponse.AllArrivalItemsSuccessfullySubmitted,notificationResponse.Description));
            }

            return notificationResponse;
        }

        /// <summary>
        /// Each ear tag becomes one entry that shares the same event date and origin number;
        /// duplicate ear tags are kept.
        /// </summary>
        protected virtual CattleArrivalDataArray CreateCattleArrivalDataArrayRequestParameter(IEnumerable<string> earTagNumbers, System.DateTime arrivalDate, int valmelinNumberOrigin)
        {
            var cattleArrivalDataList = earTagNumbers.Select(earTagNumber => new CattleArrivalData
            {
                EarTagNumber = earTagNumber,
                EventDate = arrivalDate,
                VALMELINNumberOrigin = valmelinNumberOrigin
            }).ToList();

            var cattleArrivalDataArray = new CattleArrivalDataArray();
            cattleArrivalDataArray.AddRange(cattleArrivalDataList);

            return cattleArrivalDataArray;
        }

        /// <summary>
        /// The arrival batch is always sent. The attribute batch is sent only when an attribute
        /// request is given; otherwise null is passed on, so the description holds only the arrival
        /// block.
        /// </summary>
        protected virtual async Task<CattleBatchArrivalNotificationDomainResponse> SubmitNotificationAsync(CattleArrivalDataArray cattleArrivalDataArray, CattleBreedingAttributesWriteBatchRequest cattleBreedingAttributesWriteBatchRequest)
        {
            var arrivalNotificationResponse = await _animalTracing.WriteCattleArrivalBatchNotificationAsync(cattleArrivalDataArray);

            WriteCattleBreedingAttributesBatchResponse attributeResponse = null;
            if (cattleBreedingAttributesWriteBatchRequest != null)
            {
                // Uses the arrival answer, so attributes are written only for ear tags the service
                // accepted.
                var attributeBatchRequest = CreateWriteCattleBreedingAttributesBatchRequest(cattleBreedingAttributesWriteBatchRequest, arrivalNotificationResponse);
                attributeResponse = await _animalTracing.WriteCattleBreedingAttributesBatchAsync(attributeBatchRequest);
            }

            return new CattleBatchArrivalNotificationDomainResponse(arrivalNotificationResponse, attributeResponse);
        }

        protected virtual WriteCattleBreedingAttributesBatchRequest CreateWriteCattleBreedingAttributesBatchRequest(CattleBreedingAttributesWriteBatchRequest cattleBreedingAttributesWriteBatchRequest, WriteCattleArrivalBatchNotificationResponse writeCattleArrivalBatchNotificationResponse)
        {
            // A deferred query that AddRange enumerates once. If no arrival succeeded, the
            // attribute list is empty but the request is still built and sent.
            var earTagsForSuccessfulArrivals = writeCattleArrivalBatchNotificationResponse.WriteCattleArrivalBatchNotificationResult.Resultdetails.Where(
                    c => c.Result.Code == Success).Select(
                    c => c.EarTagNumber);

            var cattleAttributes = new ArrayOfCattleBreedingData();
            cattleAttributes.AddRange(earTagsForSuccessfulArrivals.Select(
                earTagNumber => new CattleBreedingData
                {
                    EartagNumber = earTagNumber,
                    BreedingOrganisation = cattleBreedingAttributesWriteBatchRequest.BreedingOrganization,
                    SetBreedingOrganisation = cattleBreedingAttributesWriteBatchRequest.IsBreedingOrganizationSet,
                    SetHomeHusbandry = cattleBreedingAttributesWriteBatchRequest.HomeHusbandrySet
                }));
            // The metadata is copied field by field from the caller's request and is not checked
            // here.
            var requestMetadata = new RequestMetadata
            {
                AppName = cattleBreedingAttributesWriteBatchRequest.AppName,
                AppVersion = cattleBreedingAttributesWriteBatchRequest.AppVersion,
                LCID = cattleBreedingAttributesWriteBatchRequest.Lcid,
                ManufacturerKey = cattleBreedingAttributesWriteBatchRequest.ManufacturerKey,
                OperatingSystem = cattleBreedingAttributesWriteBatchRequest.OperatingSystem
            };
            return new WriteCattleBreedingAttributesBatchRequest
            {
                CattleBreedingAttributes = cattleAttributes,
                RequestMetadata = requestMetadata,
                VALMELINNumber = cattleBreedingAttributesWriteBatchRequest.ValmelinNumber
            };
        }
    }
}
