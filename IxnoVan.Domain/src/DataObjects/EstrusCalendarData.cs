/*
 * Carries one animal's breeding-calendar row: ear tag, name, breeding status, a set of named
 * calving, heat, estrus, insemination, pregnancy-control and dry-off dates, and a bull name. Every
 * date property is nullable, so each may be absent on its own, and nothing here computes the dates
 * or checks their order.
 */
using IxnoVan.Domain.Enums;
using System;
namespace IxnoVan.Domain.DataObjects
{
    public class EstrusCalendarData
    {
        public virtual string EartagNumber { get; set; }

        public virtual string AnimalName { get; set; }

        /// <summary>
        /// Unlike the other members, BreedingStatus is not virtual and is a non-nullable enum.
        /// </summary>
        public BreedingStatusEnum BreedingStatus { get; set; }

        public virtual DateTime? LatestCalvingDate { get; set; }

        public virtual DateTime? NextBeginningOfHeatDetection { get; set; }

        public virtual DateTime? MinimalWaitingTime { get; set; }

        public virtual DateTime? LatestEstrusDate { get; set; }

        public virtual DateTime? LatestInseminationDate { get; set; }

        public virtual DateTime? NextEstrusDate { get; set; }

        public virtual DateTime? NextPregancyControlDate { get; set; }

        public virtual DateTime? LatestPregancyControlDate { get; set; }

        public virtual DateTime? NextDryOffDate { get; set; }

        public virtual DateTime? LatestDryOffDate { get; set; }

        public virtual DateTime? NextCalvingDate { get; set; }

        public virtual DateTime? EstimatedCalvingDate { get; set; }

        public virtual string BullName { get; set; }
    }
}
