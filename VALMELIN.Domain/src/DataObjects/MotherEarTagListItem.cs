/*
 * An ear tag and name pair, sortable through ICollectionSortByMainNumber.
 */
namespace VALMELIN.Domain.DataObjects
{
    public class MotherEarTagListItem : ICollectionSortByMainNumber
    {
        public virtual string EarTagNumber { get; set; }

        public virtual string Name { get; set; }
    }
}
