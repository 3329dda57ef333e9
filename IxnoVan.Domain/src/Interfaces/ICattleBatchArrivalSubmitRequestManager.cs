/*
 * Submits one arrival notification for a batch of cattle. Several ear tag numbers share a single
 * arrival date, origin husbandry and breeding-attributes batch request, and one domain response
 * answers the whole batch.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Managers;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICattleBatchArrivalSubmitRequestManager
    {
        Task<CattleBatchArrivalNotificationDomainResponse> SubmitCattleBatchArrivalAsync(IEnumerable<string> earTagNumbers, DateTime arrivalDate,
            string originHusbandry, CattleBreedingAttributesWriteBatchRequest cattleBreedingAttributesWriteBatchRequest);
    }
}
