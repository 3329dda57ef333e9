/*
 * Carries an insemination record, the ear tag number and the cattle name to a modification page,
 * with an optional own/foreign page status. The longer constructor chains to the shorter one and
 * then sets the status, so the shared values are assigned in one place.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.ViewModels;

namespace IxnoVan.Navigation
{
    public class InseminationModificationNavParam
    {
        /// <summary>
        /// No status is supplied here, so AnimalFarmOwnForeignPageStatus keeps the default value of
        /// its type.
        /// </summary>
        public InseminationModificationNavParam(IZoInseminationById zoInseminationById,
                                                string earTagNumber,
                                                string cattleName)
        {
            ZoInseminationById = zoInseminationById;
            EarTagNumber = earTagNumber;
            CattleName = cattleName;
        }
        /// <summary>
        /// Chains to the three-argument constructor first; only the status assignment is added in
        /// this body.
        /// </summary>
        public InseminationModificationNavParam(IZoInseminationById zoInseminationById,
                                                string earTagNumber,
                                                string cattleName,
                                                AnimalFarmOwnForeignPageStatus animalFarmOwnForeignPageStatus)
                : this(zoInseminationById,
                       earTagNumber,
                       cattleName)
        {
            AnimalFarmOwnForeignPageStatus = animalFarmOwnForeignPageStatus;
        }

        public IZoInseminationById ZoInseminationById { get; }
        public string EarTagNumber { get; }
        public string CattleName { get; }
        public AnimalFarmOwnForeignPageStatus AnimalFarmOwnForeignPageStatus { get; }
    }
}
