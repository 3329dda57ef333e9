/*
 * Database data object for one animal, built from web service cattle responses, searchable by a
 * filter text and convertible to an AnimalData. CreateInstances maps each response to an entity,
 * IsFiltered decides whether it matches a search text, and ToAnimalDataObject hands the conversion
 * to DomainExtensions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Taldara.Components.Database;

using IxnoVan.Domain.Enums;
using IxnoVan.Webservice.Responses;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.DataObjects
{
    public class CattleEntity : DataObjectBase, ICattleEntity
    {
        /// <summary>
        /// Every property is left at its default: null for the nullable ones and zero for
        /// CattleTypeOfUse and CattleHistoryState.
        /// </summary>
        public static CattleEntity Empty() => new CattleEntity();

        public virtual string EarTagNumber { get; set; }
        public virtual string Name { get; set; }
        public virtual Gender? Gender { get; set; }
        public virtual int? TransponderCode { get; set; }
        public virtual string BreedCode { get; set; }
        public virtual CattleRace? Race { get; set; }
        public virtual DateTime? BirthDate { get; set; }
        public virtual DateTime? LeavingDate { get; set; }
        public virtual int? PendulumHusbandry { get; set; }
        public virtual string BvdState { get; set; }
        public virtual string BtState { get; set; }
        public virtual int CattleTypeOfUse { get; set; }
        public virtual DateTime? TypeOfUseDate { get; set; }
        public virtual DateTime? FirstCalvingDate { get; set; }
        public virtual DateTime? LastCalvingDate { get; set; }
        public CattleHistoryState CattleHistoryState { get; set; }
        public virtual DateTime? ArrivalDate { get; set; }
        public virtual int? RaceColor { get; set; }
        public virtual BreedingStatusEnum? BreedingStatus { get; set; }

        // Eventhough this property can be found within the Branding and within this CattleEntity. The LabelBaseLogo comes
        // when querying the database, and Branding comes when  Making a different request to the Labeling WS.
        public string LabelBaseLogo { get; set; }

        /// <summary>
        /// Null names and breed codes become empty strings; gender, race and breeding status are
        /// cast to enums only when present and stay null otherwise, while CattleHistoryState is
        /// cast directly. ToList builds all entities at once, so later reads don't re-run the
        /// mapping.
        /// </summary>
        public static IEnumerable<CattleEntity> CreateInstances(CattleResponse[] cattleLivestock) => cattleLivestock.Select(cattle => new CattleEntity
        {
            EarTagNumber = cattle.EarTagNumber,
            Name = cattle.Name ?? string.Empty,
            BirthDate = cattle.BirthDate,
            BreedCode = cattle.BreedCode ?? string.Empty,
            BtState = cattle.BtState,
            BvdState = cattle.BvdState,
            CattleTypeOfUse = cattle.CattleTypeOfUse,
            FirstCalvingDate = cattle.FirstCalvingDate,
            Gender = cattle.Gender != null ? (Gender?)cattle.Gender : null,
            Race = cattle.Race != null ? (CattleRace?)cattle.Race : null,
            LeavingDate = cattle.LeavingDate,
            PendulumHusbandry = cattle.PendulumHusbandry,
            TransponderCode = cattle.TransponderCode,
            LastCalvingDate = cattle.LastCalvingDate,
            TypeOfUseDate = cattle.TypeOfUseDate,
            RaceColor = cattle.RaceColor,
            ArrivalDate = cattle.ArrivalDate,
            CattleHistoryState = (CattleHistoryState)cattle.CattleHistoryState,
            BreedingStatus = cattle.BreedingStatus != null ? (BreedingStatusEnum?)cattle.BreedingStatus : null,
        }).ToList();

        /// <summary>
        /// Matches when the ear tag number contains the text exactly as typed, when the name
        /// contains it ignoring case, or when the transponder code's digits contain it. For
        /// example, filter "12" matches transponder 4123 and name "Bella12".
        /// </summary>
        public virtual bool IsFiltered(string filterString)
        {
            var isFiltered = EarTagNumber.Contains(filterString) ||
                             (Name != null) && Name.ToLower().Contains(filterString.ToLower()) ||
                             TransponderCode.HasValue && TransponderCode.ToString().Contains(filterString.ToLower());
            return isFiltered;
        }

        /// <summary>
        /// Uses the same mapping as the extension method, so the AnimalData gets no ID, and
        /// transponder, breed and other cattle-only values are not carried over.
        /// </summary>
        public virtual AnimalData ToAnimalDataObject() => DomainExtensions.ToAnimalDataObject(this);
    }
}
