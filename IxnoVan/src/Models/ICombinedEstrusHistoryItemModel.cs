/*
 * Describes one entry of a combined history as settable properties. Several facts come as a
 * display text paired with a number: estrus category, pregnancy check and days since the previous
 * estrus. Lactation and insemination numbers are nullable, while the insemination date is kept as
 * text. SetCommandIcon takes the last calving date, which may be null, as its only input.
 */
using System;

namespace IxnoVan.Models
{
    /// <summary>One entry of a cow's combined heat, insemination and pregnancy history.</summary>
    public interface ICombinedEstrusHistoryItemModel
    {
        string Event { get; set; }
        DateTime Date { get; set; }
        string BullName { get; set; }
        string EstrusCategoryText { get; set; }
        int EstrusCategoryValue { get; set; }
        string PregnancyCheckText { get; set; }
        int PregnancyCheckValue { get; set; }
        string DaysSincePreviousEstrusText { get; set; }
        int DaysSincePreviousEstrus { get; set; }
        string CommandIcon { get; set; }
        string BullEartagNumber { get; set; }
        string Sexing { get; set; }
        string InseminationDate { get; set; }
        int? LactationNumber { get; set; }
        int? InseminationNumber { get; set; }
        string InseminationHusbandryName { get; set; }
        string DataSource { get; set; }
        int NotificationTypeValue { get; set; }
        long NotificationId { get; set; }
        void SetCommandIcon(DateTime? lastCalvingDate);
    }
}
