/*
 * Pairs a display name with a cattle race enum value.
 */
using VALMELIN.AnimalTracing;

namespace IxnoVan.Domain.DataObjects
{
    public class ExtendedRace
    {
        public virtual string Name { get; set; }
        public virtual Enums.CattleRace Value { get; set; }
    }
}
