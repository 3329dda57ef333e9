/*
 * Groups an animal's ear tag, name and optional last calving date with its estrus notification
 * events; Events starts as null and nothing here orders it.
 */
using System;
using System.Collections.Generic;
namespace IxnoVan.Domain.DataObjects
{
    public class EstrusHistoryData
    {
        public string EartagNumber
        {
            get;
            set;
        }

        public string AnimalName
        {
            get;
            set;
        }

        public DateTime? LastCalvingDate
        {
            get;
            set;
        }

        public IEnumerable<EstrusNotificationEvent> Events
        {
            get;
            set;
        }
    }
}
