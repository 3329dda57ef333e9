/*
 * One dated event in a combined estrus history, keyed by a long notification id. It carries the
 * notification type, estrus category and pregnancy state as LocalizedListItem values, along with
 * bull and insemination details and a text DataSource. Fields an event may lack are nullable.
 */
using System;

namespace IxnoVan.Domain.DataObjects
{
    public interface ICombinedEvent
    {
        long NotificationId { get; set; }
        DateTime EventDate { get; set; }
        LocalizedListItem NotificationType { get; set; }
        LocalizedListItem EstrusCategory { get; set; }
        LocalizedListItem PregnancyState { get; set; }
        int DaysSincePreviousEstrus { get; set; }
        string BullName { get; set; }
        string BullEartagNumber { get; set; }
        int? LactationNumber { get; set; }
        int? InseminationNumber { get; set; }
        string InseminationHusbandryName { get; set; }
        string Sexing { get; set; }
        bool? Unobserved { get; set; }
        DateTime? InseminationDateTo { get; set; }

        string DataSource { get; set; }
    }
}
