/*
 * Describes one stay of an animal at a holding: arrival, optional leaving, their notification
 * dates and types, origin and stay numbers, and the holding's address.
 */
using System;

namespace VALMELIN.Domain.DataObjects
{
    public class AnimalStayData
    {
        public virtual DateTime ArrivalDate { get; set; }

        public virtual DateTime ArrivalNotificationDate { get; set; }

        public virtual int ArrivalNotificationType { get; set; }

        public virtual string CountryOrigin { get; set; }

        public virtual int? VALMELINNumberOrigin { get; set; }

        public virtual int VALMELINNumberStay { get; set; }

        public virtual string StayAddress { get; set; }

        /// <summary>
        /// The leaving date, notification date and type are nullable while their arrival
        /// counterparts are not, so a record can describe an animal that has not left.
        /// </summary>
        public virtual DateTime? LeavingDate { get; set; }

        public virtual DateTime? LeavingNotificationDate { get; set; }

        public virtual int? LeavingNotificationType { get; set; }

        public virtual int AnimalStayState { get; set; }

        public virtual string AnimalHusbandryName { get; set; }

        public virtual string Street { get; set; }

        public virtual int? ZipCode { get; set; }

        public virtual string City { get; set; }

        public virtual int Area { get; set; }
    }
}
