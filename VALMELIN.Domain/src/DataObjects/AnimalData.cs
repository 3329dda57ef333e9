/*
 * A basic per-animal record persisted through DataObjectBase and sortable through
 * ICollectionSortByMainNumber. Its dates and most of its coded values are nullable and may be
 * absent.
 */
using Taldara.Components.Database;
using System;

namespace VALMELIN.Domain.DataObjects
{
    /// <summary>
    /// Represents some basic animal data.
    /// </summary>
    public class AnimalData : DataObjectBase, ICollectionSortByMainNumber
    {
        public AnimalData()
        { }

        public virtual string EarTagNumber { get; set; }

        public virtual string Name { get; set; }

        public virtual DateTime? BirthDate { get; set; }

        public virtual DateTime? ArrivalDate { get; set; }

        public virtual DateTime? LeavingDate { get; set; }

        public virtual int? Gender { get; set; }

        /// <summary>
        /// Unlike the other coded fields this one is not nullable, so an unset value reads as 0.
        /// </summary>
        public virtual int CattleHistoryState { get; set; }

        public virtual int? Race { get; set; }

        public virtual int? RaceColor { get; set; }

        public virtual int? BreedingStatus { get; set; }
    }
}
