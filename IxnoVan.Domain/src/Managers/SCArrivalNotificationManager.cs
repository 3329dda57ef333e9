/*
 * Sends one animal's arrival notification, and optionally its breeding attributes, through the
 * tracing service inherited from ArrivalNotificationManager, then broadcasts
 * VALMELINNotificationSent on the message hub. Both public entry points route the arrival write
 * through SendArrivalNotificationInternalAsync, which wraps the record in a one-element batch.
 * SendNotificationsAsync also resets the webservice configuration first and adds the
 * breeding-attribute write when a request is given. Each write is awaited through
 * IxnoVanWSExceptionHandler and its response result is then passed to
 * HandleResponseProcessingResult, so an exception from either step stops the sequence before the
 * broadcast.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using SmartW = IxnoVan.Localizations.Localized;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Domain.Utilities;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Sends arrival notifications and breeding attributes through the tracing service. A
    /// VALMELINNotificationSent message is broadcast only after every write has succeeded.
    /// </summary>
    public class SCArrivalNotificationManager : ArrivalNotificationManager, IArrivalNotificationManager
    {
        /// <summary>
        /// Used only by SendNotificationsAsync to reset the webservice configuration before its
        /// writes.
        /// </summary>
        readonly IWebserviceConfigurator _webserviceConfigurator;

        public SCArrivalNotificationManager(IMessageHub messageHub, 
                                            IAnimalTracing animalTracing, 
                                            IWebserviceConfigurator webserviceConfigurator) : base(messageHub, animalTracing)
        {
            // A missing configurator fails construction instead of failing later inside
            // SendNotificationsAsync.
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
        }

        public override async Task SendArrivalNotificationAsync(AnimalArrivalData animalArrivalData)
        {
            // Unlike SendNotificationsAsync, this path does not reset the webservice
            // configuration, so the write uses whatever configuration is current.
            await SendArrivalNotificationInternalAsync(animalArrivalData);
            await MessageHub.SendAsync(new VALMELINNotificationSent());
        }



        public virtual async Task SendNotificationsAsync(AnimalArrivalData animalArrivalData,
                                                         CattleBreedingAttributesWriteRequest cattleBreedingAttributesWriteRequest)
        {

            // Reset happens before any write, so the arrival and breeding writes both use the same
            // configuration.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            await SendArrivalNotificationInternalAsync(animalArrivalData);

            // A null request skips only the breeding write; the arrival write has already happened
            // and the message is still broadcast.
            if (cattleBreedingAttributesWriteRequest != null)
            {
                await SubmitCattleBreedingAttributesAsync(cattleBreedingAttributesWriteRequest);
            }

            // Reached only when every preceding await has completed without throwing.
            await MessageHub.SendAsync(new VALMELINNotificationSent());
        }


        #region Protected methods

        /// <summary>
        /// Sends the arrival notification internally.
        /// </summary>
        /// <param name="animalArrivalData"></param>
        /// <returns></returns>
        protected virtual async Task SendArrivalNotificationInternalAsync(AnimalArrivalData animalArrivalData)
        {

            // Guarded before any property of the argument is read.
            ParameterCheckHandler.ArgumentNullGuard(animalArrivalData);

            var arrivalNotification = new CattleArrivalData
            {
                EarTagNumber = animalArrivalData.EarTagNumber,
                EventDate = animalArrivalData.EventDate,
                VALMELINNumberOrigin = animalArrivalData.VALMELINNumberOrigin,
            };

            // The service takes a batch, so the single notification becomes a one-element array.
            var arrivalNotifications = new CattleArrivalDataArray { arrivalNotification };

            // The tracing call's task is awaited through IxnoVanWSExceptionHandler rather than
            // directly.
            var result = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Tracing.WriteCattleArrivalBatchNotificationAsync(arrivalNotifications));

            // The processing result inside the response is handled here, after the request itself
            // has completed.
            result.WriteCattleArrivalBatchNotificationResult.Result.HandleResponseProcessingResult();

        }




        /// <summary>
        /// Submits the cattle breeding attributes via the VALMELIN webservice.
        /// </summary>
        /// <param name="cattleBreedingAttributesWriteRequest"></param>
        /// <returns></returns>
        protected virtual async Task SubmitCattleBreedingAttributesAsync(CattleBreedingAttributesWriteRequest cattleBreedingAttributesWriteRequest)
        {

            ParameterCheckHandler.ArgumentNullGuard(cattleBreedingAttributesWriteRequest);

            // Property names differ between the two types, for example IsBreedingOrganizationSet
            // feeds SetBreedingOrganisation and HomeHusbandrySet feeds SetHomeHusbandry.
            var cattleBreedingAttributes = new CattleBreedingData
            {
                EartagNumber = cattleBreedingAttributesWriteRequest.EarTagNumber,
                SetBreedingOrganisation = cattleBreedingAttributesWriteRequest.IsBreedingOrganizationSet,
                SetHomeHusbandry = cattleBreedingAttributesWriteRequest.HomeHusbandrySet,
                BreedingOrganisation = cattleBreedingAttributesWriteRequest.BreedingOrganization
            };

            var batch = new ArrayOfCattleBreedingData()
            {
                cattleBreedingAttributes
            };

            // All request metadata comes from the caller's write request; nothing here fills it
            // in.
            var metadata = new RequestMetadata
            {
                AppName = cattleBreedingAttributesWriteRequest.AppName,
                AppVersion = cattleBreedingAttributesWriteRequest.AppVersion,
                LCID = cattleBreedingAttributesWriteRequest.Lcid,
                ManufacturerKey = cattleBreedingAttributesWriteRequest.ManufacturerKey,
                OperatingSystem = cattleBreedingAttributesWriteRequest.OperatingSystem
            };

            // The VALMELIN number travels on the batch request, not on each breeding record.
            var cattleBreedingAttributesBatchRequest = new WriteCattleBreedingAttributesBatchRequest
            {
                CattleBreedingAttributes = batch,
                RequestMetadata = metadata,
                VALMELINNumber = cattleBreedingAttributesWriteRequest.ValmelinNumber
            };

            var result = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Tracing.WriteCattleBreedingAttributesBatchAsync(cattleBreedingAttributesBatchRequest));

            // Same result handling as the arrival write, applied to the breeding batch response.
            result.WriteCattleBreedingAttributesBatchResult.Result.HandleResponseProcessingResult();

        }

        #endregion
    }
}
