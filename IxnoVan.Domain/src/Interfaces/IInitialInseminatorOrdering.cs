/*
 * Adds the selectable estrus category and service region value lists to an inseminator ordering,
 * which also carries a selected bull article id.
 */
using System.Collections.Generic;
using IxnoVan.Domain.Enums;

namespace IxnoVan.Domain.Interfaces
{
    public interface IInitialInseminatorOrdering : IInseminatorOrdering, ISelectedBullArticleId
    {
        IEnumerable<InseminatorOrderingEstrusCategory> InseminatorOrderingEstrusCategoryValues { get; set; }

        IEnumerable<IInseminatorServiceRegion> InseminatorServiceRegionValues { get; set; }
    }
}
