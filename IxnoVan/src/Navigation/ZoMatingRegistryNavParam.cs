/*
 * Carries the animal data, breeding status, available breeding bulls and an own/foreign status to
 * mating registration, through three constructors that set different subsets. Values a constructor
 * does not take keep their type's default, so a receiver cannot tell an omitted value from one
 * passed explicitly as that default.
 */
using System.Collections.Generic;

using IxnoVan.Domain.Enums;
using IxnoVan.ViewModels;

using VALMELIN.Domain.DataObjects;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Navigation
{
    public class ZoMatingRegistryNavParam
    {
        public ZoMatingRegistryNavParam(AnimalData animalData,
                                        BreedingStatusEnum breedingStatus,
                                        IEnumerable<IBreedingBull> breedingBulls)
        {
            AnimalData = animalData;
            BreedingStatus = breedingStatus;
            BreedingBulls = breedingBulls;
        }
        /// <summary>
        /// Leaves BreedingStatus, an enum, at its member with value zero, and OwnForeignStatus at
        /// the default of its type.
        /// </summary>
        public ZoMatingRegistryNavParam(AnimalData animalData, IEnumerable<IBreedingBull> breedingBulls)
        {
            AnimalData = animalData;
            BreedingBulls = breedingBulls;
        }

        /// <summary>
        /// Chains to the three-argument constructor, then adds the own/foreign status.
        /// </summary>
        public ZoMatingRegistryNavParam(AnimalData animalData,
                                        BreedingStatusEnum breedingStatus,
                                        IEnumerable<IBreedingBull> breedingBulls,
                                        AnimalFarmOwnForeignPageStatus ownForeignStatus)
                : this(animalData, breedingStatus, breedingBulls)
        {
            OwnForeignStatus = ownForeignStatus;
        }

        public AnimalData AnimalData { get; }
        public BreedingStatusEnum BreedingStatus { get; }
        public IEnumerable<IBreedingBull> BreedingBulls { get; }
        /// <summary>
        /// Unlike the other properties it has a public setter, so the status can be set after
        /// construction, including on objects built without it.
        /// </summary>
        public AnimalFarmOwnForeignPageStatus OwnForeignStatus { get; set; }
    }
}
