using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.Utilities;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Domain service for CattleBatchArrival Submit Requests
    /// </summary>
    public class CattleBatchArrivalSubmitRequestManager : ICattleBatchArrivalSubmitRequestManager
    {
        private readonly IAnimalTracing _animalTracing;
        private readonly IMessageHub _messageHub;

        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="animalTracing">Service Agent for <see cref="IAnimalTracing"/></param>
        /// <param name="messageHub">Messaging service for sending a <see cref="SubmitCattleBatchArrivalNotificationResultMessage"/></param>
        public CattleBatchArrivalSubmitRequestManager(IAnimalTracing animalTracing, IMessageHub messageHub)
        {
            // Arguments are stored unchecked; a null service or hub fails only on first use.
            _animalTracing = animalTracing;
            _messageHub = messageHub;
        }

        /// <inheritdoc />
        public virtual async Task SubmitCattleBatchArrivalAsync(IEnumerable<string> earTagNumbers, System.DateTime arrivalDate, string originHusbandry)
        {
            var cattleArrivalDataArrayRequestParameter =
                CreateCattleArrivalDataArrayRequestParameter(earTagNumbers, arrivalDate, OriginHusbandryUtility.ParseOriginHusbandryNumber(originHusbandry));

            // The wrapped task also covers building the domain response, so parsing failures go
            // through the same exception handling as the call.
            var response = await AnimalTracingExceptionHandler
                .HandleRequestTaskAsync<CattleBatchArrivalNotificationDomainResponse>(SubmitNotificationAsync(cattleArrivalDataArrayRequestParameter));

            // Publish message about the submission result
            await _messageHub.SendAsync(
                new SubmitCattleBatchArrivalNotificationResultMessage(
                    response.IsSuccess,
                    response.SuccessDescription,
                    response.ErrorDescription));
        }

        /// <summary>
        /// Create the function specific request object that we need to send to animal tracing
        /// </summary>
        /// <param name="earTagNumbers">The ear tag numbers of the arriving animals</param>
        /// <param name="arrivalDate">The date of arrival</param>
        /// <param name="valmelinNumberOrigin">The VALMELIN number of the origin husbandry</param>
        protected virtual CattleArrivalDataArray CreateCattleArrivalDataArrayRequestParameter(IEnumerable<string> earTagNumbers, System.DateTime arrivalDate, int valmelinNumberOrigin)
        {
            // All animals share one arrival date and origin; an empty ear tag list produces an
            // empty batch that is still sent.
            var cattleArrivalDataList = earTagNumbers
                .Select(earTagNumber => new CattleArrivalData{
                    EarTagNumber = earTagNumber,
                    EventDate = arrivalDate,
                    VALMELINNumberOrigin = valmelinNumberOrigin}).ToList();

            var cattleArrivalDataArray = new CattleArrivalDataArray();
            cattleArrivalDataArray.AddRange(cattleArrivalDataList);

            return cattleArrivalDataArray;
        }

        /// <summary>
        /// Service Method for submitting the request calling the animal tracing interface
        /// </summary>
        /// <param name="cattleArrivalDataArray">The custom request parameter object for submitting to animal tracing</param>
        protected virtual async Task<CattleBatchArrivalNotificationDomainResponse> SubmitNotificationAsync(CattleArrivalDataArray cattleArrivalDataArray)
        {
            var writeCattleArrivalBatchNotificationResponse =
                    await _animalTracing.WriteCattleArrivalBatchNotificationAsync(cattleArrivalDataArray);

            return new CattleBatchArrivalNotificationDomainResponse(writeCattleArrivalBatchNotificationResponse);
        }
    }
}
