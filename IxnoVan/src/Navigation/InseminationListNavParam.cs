/*
 * Bundles an animal record and a foreign-animal flag into one immutable parameter for navigating
 * to an insemination list.
 */
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Navigation
{
    public class InseminationListNavParam
    {
        public InseminationListNavParam(AnimalData animalData, bool isForeignAnimal)
        {
            AnimalData = animalData;
            IsForeignAnimal = isForeignAnimal;
        }

        public AnimalData AnimalData { get; }
        public bool IsForeignAnimal { get; }
    }
}
