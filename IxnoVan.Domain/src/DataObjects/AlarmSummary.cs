/*
 * Summarizes an alarm for one breeding notification event type: the event and alarm dates, how
 * many events it covers, and the title and message to show.
 */
using System;
using IxnoVan.Domain.Enums;

namespace IxnoVan.Domain.DataObjects
{    
    public class AlarmSummary
    {
        public virtual BreedingNotificationEventType EventType { get; set; }
        public virtual DateTime EventDate { get; set; }
        public virtual DateTime AlarmDate { get; set; }
        public virtual int TotalEventCount { get; set; }
        public virtual string AlarmMessage { get; set; }
        public virtual string AlarmTitle { get; set; }
    }
}
