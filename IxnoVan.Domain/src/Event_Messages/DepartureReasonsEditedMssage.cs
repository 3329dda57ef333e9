/*
 * Message listing edited departure reasons, one entry per ear tag number. An entry's ExitReason
 * may be null, and EditedItems starts as an empty list.
 */
using System.Collections.Generic;
using IxnoVan.Domain.Enums;

namespace IxnoVan.Domain.Event_Messages
{
    public class DepartureReasonsEditedMessage
    {
        public IEnumerable<DepartureReasonEditedItemMessage> EditedItems { get; set; } = new List<DepartureReasonEditedItemMessage>();
    }

    public class DepartureReasonEditedItemMessage
    {
        public string EarTagNumber { get; set; }
        public ExitReason? ExitReason { get; set; }
    }
}
