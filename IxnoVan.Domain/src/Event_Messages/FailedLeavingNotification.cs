/*
 * Message listing the ear tag numbers whose leaving notification failed.
 */
using System.Collections.Generic;

namespace IxnoVan.Domain.Event_Messages
{
    public class FailedLeavingNotification
    {
        public IEnumerable<string> EarTagNumbers { get; set; }
    }
}
