/*
 * One entry of an animal's combined estrus history, holding the event date, its localized type,
 * estrus category and pregnancy state, and optional bull, insemination and observation details.
 */
using System;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// CombinedEvent data transfer object
    /// </summary>
    public class CombinedEvent : ICombinedEvent
    {
        public virtual long NotificationId { get; set; }
        public virtual DateTime EventDate { get; set; }
        public virtual LocalizedListItem NotificationType { get; set; }
        public virtual LocalizedListItem EstrusCategory { get; set; }
        public virtual LocalizedListItem PregnancyState { get; set; }
        public virtual int DaysSincePreviousEstrus { get; set; }

        public virtual string BullName { get; set; }
        public virtual string BullEartagNumber { get; set; }
        public virtual string DataSource { get; set; }

        /// <summary>
        /// These nullable insemination fields stay null when an event has no such value.
        /// </summary>
        public virtual int? LactationNumber { get; set; }
        public virtual int? InseminationNumber { get; set; }
        public virtual string InseminationHusbandryName { get; set; }
        public virtual string Sexing { get; set; }


        public virtual bool? Unobserved { get; set; }
        public virtual DateTime? InseminationDateTo { get; set; }
    }
}
