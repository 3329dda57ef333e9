/*
 * One cattle record: identity, descent, health states, use type, calving dates, history and
 * breeding status, and label logo. Fields are nullable where data can be absent, but
 * CattleTypeOfUse and CattleHistoryState are not.
 */
using IxnoVan.Domain.Enums;
using System;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.DataObjects
{
    public interface ICattleEntity
    {
        string EarTagNumber { get; set; }

        string Name { get; set; }

        Gender? Gender { get; set; }

        int? TransponderCode { get; set; }

        string BreedCode { get; set; }

        CattleRace? Race { get; set; }

        DateTime? BirthDate { get; set; }

        DateTime? LeavingDate { get; set; }

        int? PendulumHusbandry { get; set; }

        string BvdState { get; set; }

        string BtState { get; set; }

        int CattleTypeOfUse { get; set; }

        DateTime? TypeOfUseDate { get; set; }

        DateTime? FirstCalvingDate { get; set; }

        DateTime? LastCalvingDate { get; set; }

        CattleHistoryState CattleHistoryState { get; set; }

        DateTime? ArrivalDate { get; set; }

        int? RaceColor { get; set; }

        BreedingStatusEnum? BreedingStatus { get; set; }

        string LabelBaseLogo { get; set; }

        /// <summary>
        /// Converts the record to the AnimalData type from VALMELIN.Domain.DataObjects.
        /// </summary>
        AnimalData ToAnimalDataObject();

        /// <summary>
        /// Returns whether the record matches the given filter string; this contract does not fix
        /// the matching rule.
        /// </summary>
        bool IsFiltered(string filterString);
    }
}
