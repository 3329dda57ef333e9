/*
 * Pairs a display name with a cattle race color value.
 */
using VALMELIN.AnimalTracing;

namespace IxnoVan.Domain.DataObjects
{
    public class ExtendedRaceColor
    {
        public virtual string Name { get; set; }
        public virtual CattleRaceColor Value { get; set; }
    }
}
