/*
 * Plain data holder for a breeding bull, with a settable ear tag number, name and code.
 */
namespace IxnoVan.Domain.DataObjects
{
    public class BreedingBull : IBreedingBull
    {
        public BreedingBull()
        {
        }

        public virtual string EarTagNumber { get; set; }

        public virtual string Name { get; set; }

        public virtual string Code { get; set; }
    }
}
