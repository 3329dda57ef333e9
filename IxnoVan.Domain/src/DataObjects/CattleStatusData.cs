/*
 * Flat status view of one animal: ear tag, name, BvdState, history state as a number, and optional
 * birth date and age in days.
 */
using System;

namespace IxnoVan.Domain.DataObjects
{
    public class CattleStatusData
    {
        public virtual string EarTagNumber { get; set; }
        public virtual string Name { get; set; }
        public virtual string BvdState { get; set; }
        public virtual int CattleHistoryState { get; set; }
        public virtual DateTime? CattleBirthDate { get; set; }
        public virtual int? CattleAgeInDays { get; set; }
    }
}
