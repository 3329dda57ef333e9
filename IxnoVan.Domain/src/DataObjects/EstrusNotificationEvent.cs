/*
 * Describes one estrus notification event: its id and date, three LocalizedListItem values for
 * notification type, estrus category and pregnancy state, the days since the previous estrus, and
 * a bull name; the three list items stay null until set.
 */
using System;
namespace IxnoVan.Domain.DataObjects
{
    public class EstrusNotificationEvent
    {
        public int NotificationId
        {
            get;
            set;
        }

        public DateTime EventDate
        {
            get;
            set;
        }

        public LocalizedListItem NotificationType
        {
            get;
            set;
        }

        public LocalizedListItem EstrusCategory
        {
            get;
            set;
        }

        public LocalizedListItem PregnancyState
        {
            get;
            set;
        }

        public int DaysSincePreviousEstrus
        {
            get;
            set;
        }

        public string BullName
        {
            get;
            set;
        }
    }
}
