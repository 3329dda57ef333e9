/*
 * Three plain DTOs without JsonProperty attributes, so Json.NET binds keys to property names. The
 * V2 response pairs breeding statuses with action calendar entries, and each entry is keyed by ear
 * tag number.
 */
using System;
using System.Collections.Generic;

namespace IxnoVan.Webservice.Responses
{
    public class ActionCalendarResponseV2
    {
        public IEnumerable<CattleBreedingStatusContract> BreedingStatuses { get; set; }
        public IEnumerable<ActionCalendarContract> ActionCalendar { get; set; }
    }

    public class ActionCalendarContract
    {
        public int Id { get; set; }
        public string EarTagNumber { get; set; }
        public string AnimalName { get; set; }
        public int NextUpcomingEvent_ET { get; set; }
        public DateTime UpcomingEventDate { get; set; }
    }

    public class CattleBreedingStatusContract
    {
        public string EarTagNumber { get; set; }
        public int BreedingStatus { get; set; }
    }
}
