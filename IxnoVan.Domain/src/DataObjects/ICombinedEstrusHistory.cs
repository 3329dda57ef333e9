/*
 * Estrus history of one animal. Unlike the enum used elsewhere, CattleHistoryState is plain text
 * here; the record also holds the last calving date and a sequence of combined events.
 */
using System;
using System.Collections.Generic;

namespace IxnoVan.Domain.DataObjects
{
    public interface ICombinedEstrusHistory
    {
        string EarTagNumber { get; set; }

        string CattleName { get; set; }

        string CattleHistoryState { get; set; }

        DateTime? LastCalvingDate { get; set; }

        IEnumerable<ICombinedEvent> CombinedEvents { get; set; }
    }
}
