/*
 * Gathers the values a mating modification page receives: the available breeding bulls, the
 * insemination record being changed, the animal's ear tag number and name, and the own/foreign
 * status. All five come through one constructor and are read-only afterwards.
 */
using System.Collections.Generic;


using VALMELIN.Domain.DataObjects;

using IxnoVan.ViewModels;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Navigation
{
    public class ZoMatingModificationNavParam
    {
        public ZoMatingModificationNavParam(IEnumerable<IBreedingBull> breedingBulls,
                                            IZoInseminationById zoInseminationById,
                                            string earTagNumber,
                                            string cattleName,
                                            AnimalFarmOwnForeignPageStatus ownForeignStatus)
        {
            // References are stored without null checks or copying, so a lazily evaluated bull
            // sequence runs only when the receiver reads it.
            BreedingBulls = breedingBulls;
            ZoInseminationById = zoInseminationById;
            EarTagNumber = earTagNumber;
            CattleName = cattleName;
            OwnForeignStatus = ownForeignStatus;
        }

        public IEnumerable<IBreedingBull> BreedingBulls { get; }
        public IZoInseminationById ZoInseminationById { get; }
        public string EarTagNumber { get; }
        public string CattleName { get; }
        public AnimalFarmOwnForeignPageStatus OwnForeignStatus { get; }
    }
}
