/*
 * One animal's estrus history: ear tag, name, history state as text, last calving date and its
 * combined events in a single sequence.
 */
using System;
using System.Collections.Generic;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// CombinedEstrusHistory data transfer object
    /// </summary>
    public class CombinedEstrusHistory : ICombinedEstrusHistory
    {
        public virtual string EarTagNumber { get; set; }
        public virtual string CattleName { get; set; }
        public virtual string CattleHistoryState { get; set; }
        public virtual DateTime? LastCalvingDate { get; set; }
        public virtual IEnumerable<ICombinedEvent> CombinedEvents { get; set; }
    }
}
