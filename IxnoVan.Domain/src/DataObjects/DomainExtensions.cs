/*
 * Converts any ICattleEntity into the shared AnimalData, turning the gender, race, breeding status
 * and history state enums into their integer codes.
 */
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.DataObjects
{
    public static class DomainExtensions
    {
        /// <summary>
        /// No ID is set, and cattle-only values such as transponder or calving dates are left out;
        /// nullable enums stay null.
        /// </summary>
        public static AnimalData ToAnimalDataObject(this ICattleEntity entity) =>
            new AnimalData
            {
                EarTagNumber = entity.EarTagNumber,
                Name = entity.Name,
                BirthDate = entity.BirthDate,
                ArrivalDate = entity.ArrivalDate,
                LeavingDate = entity.LeavingDate,
                Gender = (int?) entity.Gender,
                CattleHistoryState = (int)entity.CattleHistoryState,
                Race = (int?) entity.Race,
                RaceColor = entity.RaceColor,
                BreedingStatus = (int?) entity.BreedingStatus
            };
    }
}
