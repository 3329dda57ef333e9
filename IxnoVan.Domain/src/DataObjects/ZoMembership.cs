/*
 * A stored membership with an id and a name, plus flags for own-stock inseminator and bio farm.
 */
using Taldara.Components.Database;

namespace IxnoVan.Domain.DataObjects
{
    public class ZoMembership : DataObjectBase
    {
        public virtual int MembershipId { get; set; }
        public virtual string MembershipName { get; set; }
        public virtual bool IsOwnStockInseminator { get; set; }
        public virtual bool IsBioFarm { get; set; }
    }
}
