/*
 * Describes a swine arrival notification: event date, quantity, husbandry and reporting husbandry
 * numbers, and optional swine category and label sector.
 */
using System;
namespace IxnoVan.Domain.DataObjects
{
    public class SwineArrivalNotificationEntity : ISwineArrivalNotificationEntity
    {
        public virtual DateTime EventDate { get; set; }

        public virtual int Quantity { get; set; }

        public virtual int Husbandry { get; set; }

        public virtual int ReportingHusbandry { get; set; }

        public virtual int? SwineCategory { get; set; }

        public virtual int? LabelSector { get; set; }

        /// <summary>
        /// Returns an entity with every property at its default: a MinValue date, zeros and nulls.
        /// </summary>
        public static ISwineArrivalNotificationEntity CreateSwineArrivalNotificationEntity()
        {
            return new SwineArrivalNotificationEntity();
        }
    }
}
