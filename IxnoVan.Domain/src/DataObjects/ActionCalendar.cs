/*
 * Stored record of one animal's next upcoming breeding event in the action calendar, with its
 * date, its breeding status, the animal's ear tag and name, and an optional transponder number.
 */
using Taldara.Components.Database;
using IxnoVan.Domain.Enums;
using System;

namespace IxnoVan.Domain.DataObjects
{
    public class ActionCalendar : DataObjectBase, IActionCalendar
    {
        public ActionCalendar()
        {
        }

        public virtual int ActionCalendarId { get; set; }
        public virtual string EarTagNumber { get; set; }
        public virtual string AnimalName { get; set; }
        public virtual BreedingNotificationEventType NextUpcomingEventTypeId { get; set; }
        public virtual DateTime UpcomingEventDate { get; set; }
        public virtual BreedingStatusEnum BreedingStatus { get; set; }
        public virtual int? TransponderNumber { get; set; }
    }
}
