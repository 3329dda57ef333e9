/*
 * Pairs an animal data record with its breeding status enum value for the insemination registry
 * page; both are read-only after construction.
 */
using IxnoVan.Domain.Enums;

using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Navigation
{
    public class ZoInseminationRegistryNavParam
    {
        public ZoInseminationRegistryNavParam(AnimalData animalData, BreedingStatusEnum breedingStatus)
        {
            AnimalData = animalData;
            BreedingStatus = breedingStatus;
        }

        public AnimalData AnimalData { get; }
        public BreedingStatusEnum BreedingStatus { get; }
    }
}
