/*
 * Arrival notification for a quantity of swine on a date, naming the husbandry and the reporting
 * husbandry, with an optional swine category and label sector.
 */
using System;

namespace IxnoVan.Domain.DataObjects
{
    public interface ISwineArrivalNotificationEntity
    {
        DateTime EventDate { get; set; }

        Int32 Quantity { get; set; }

        Int32 Husbandry { get; set; }

        Int32 ReportingHusbandry { get; set; }

        Int32? SwineCategory { get; set; }

        int? LabelSector { get; set; }
    }
}
