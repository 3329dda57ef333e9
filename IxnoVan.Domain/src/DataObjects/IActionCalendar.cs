/*
 * One action calendar entry: an animal identified by eartag, its next upcoming breeding event type
 * and date, its breeding status and an optional transponder number.
 */
using IxnoVan.Domain.Enums;
using System;

namespace IxnoVan.Domain.DataObjects
{
    public interface IActionCalendar
    {
        int ActionCalendarId { get; set; }

        string EarTagNumber { get; set; }

        string AnimalName { get; set; }

        BreedingNotificationEventType NextUpcomingEventTypeId { get; set; }

        DateTime UpcomingEventDate { get; set; }

        BreedingStatusEnum BreedingStatus { get; set; }

        int? TransponderNumber { get; set; }
    }
}
