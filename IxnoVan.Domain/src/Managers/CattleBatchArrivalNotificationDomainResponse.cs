/*
 * Turns the animal tracing service's batch arrival answer, and optionally its breeding attribute
 * answer, into one domain summary: two success flags, the ear tags that were accepted and a
 * localized text with one line per animal. All the work happens in the constructor, which leaves
 * every property at its default when the arrival result details are missing. ParseResponses builds
 * the text and can also be called on its own within the assembly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VALMELIN.AnimalTracing;
using VALMELIN.Localizations;
using Localized = VALMELIN.Localizations.Localized;

namespace IxnoVan.Domain.Managers
{
    public class CattleBatchArrivalNotificationDomainResponse
    {
        /// <summary>
        /// Result code the service uses for an accepted item; any other code counts as a failure.
        /// </summary>
        private const int NotificationSubmissionSuccess = 1;

        public virtual string Description { get; } = string.Empty;
        /// <summary>
        /// Holds a deferred LINQ query over the details list, so it is evaluated each time it is
        /// enumerated.
        /// </summary>
        public virtual IEnumerable<string> SuccessfulArrivalEarTagNumbers { get; } = Enumerable.Empty<string>();  
        
        public CattleBatchArrivalNotificationDomainResponse(WriteCattleArrivalBatchNotificationResponse arrivalResponse, WriteCattleBreedingAttributesBatchResponse attributeResponse)
        {
            // A null response, result or details list leaves Description and the tag list empty
            // and both flags false.
            if (arrivalResponse?.WriteCattleArrivalBatchNotificationResult?.Resultdetails == null)
            {
                return;
            }
            
            HasSuccessfulArrivalNotificationSent = arrivalResponse.WriteCattleArrivalBatchNotificationResult.Resultdetails.Exists(notificationResult => notificationResult.Result.Code == NotificationSubmissionSuccess);
            // With an empty details list, Exists gives false while TrueForAll gives true, so this
            // flag can be true while HasSuccessfulArrivalNotificationSent is false.
            AllArrivalItemsSuccessfullySubmitted = arrivalResponse.WriteCattleArrivalBatchNotificationResult.Resultdetails.TrueForAll(notificationResult => notificationResult.Result.Code == NotificationSubmissionSuccess);
            SuccessfulArrivalEarTagNumbers = arrivalResponse.WriteCattleArrivalBatchNotificationResult.Resultdetails.Where(notificationResult => notificationResult.Result.Code == NotificationSubmissionSuccess).Select(notificationResult => notificationResult.EarTagNumber);
            Description = ParseResponses(arrivalResponse, attributeResponse);
        }
        
        public virtual bool AllArrivalItemsSuccessfullySubmitted { get; }
        public virtual bool HasSuccessfulArrivalNotificationSent { get; }

        /// <summary>
        /// Writes a title line, then "eartag: description" for each arrival item; if attribute
        /// results are given, it adds a blank line, a second title and one such line per attribute
        /// item. Example: two arrivals and no attribute response give three lines.
        /// </summary>
        internal static string ParseResponses(WriteCattleArrivalBatchNotificationResponse arrivalResponse, WriteCattleBreedingAttributesBatchResponse attributeResponse)
        {
            var sb = new StringBuilder();
            var arrivalDetails = arrivalResponse.WriteCattleArrivalBatchNotificationResult.Resultdetails;

            sb.AppendLine(Localized.titleCattleBatchArrivalNotification);
            // The cast needs the details to be a List of CattleNotificationResult at runtime, or
            // it throws InvalidCastException.
            foreach (var arrivalDetail in (List<VALMELIN.AnimalTracing.CattleNotificationResult>)arrivalDetails)
            {
                sb.AppendLine($"{arrivalDetail.EarTagNumber}: {arrivalDetail.Result.Description}");
            }

            // Without an attribute response, only the arrival block is returned.
            if (attributeResponse == null)
            {
                return sb.ToString();
            }

            sb.AppendLine();
            sb.AppendLine(IxnoVan.Localizations.Localized.titleZoInformation);
            foreach (var attributeDetails in (List<CattleAttributeItem>)attributeResponse.WriteCattleBreedingAttributesBatchResult.Resultdetails)
            {
                sb.AppendLine($"{attributeDetails.EarTagNumber}: {attributeDetails.Result.Description}");
            }
            
            return sb.ToString();
        }
    }
}
