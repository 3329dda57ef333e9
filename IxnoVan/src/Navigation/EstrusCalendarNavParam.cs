/*
 * Immutable pair of an animal data record and a flag marking the animal as foreign, set only
 * through the constructor.
 */
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Navigation
{
    public class EstrusCalendarNavParam
    {
        public EstrusCalendarNavParam(AnimalData animalData, bool isForeign)
        {
            AnimalData = animalData;
            IsForeign = isForeign;
        }

        public AnimalData AnimalData { get; }
        public bool IsForeign { get; }
    }
}
