using IxnoVan.Domain.Common;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Implementation of History and Calendar ViewModel.</summary>
    public class HistoryListItem
    {
        /// <summary>Gets or sets the notification type.</summary>
        public string Event { get; set; }

        /// <summary>Gets or sets the formatted date.</summary>
        public string Date { get; set; }

        /// <summary>Gets or sets the bull name.</summary>
        public string BullName { get; set; }

        /// <summary>Gets or sets the bull name is visible.</summary>
        public bool IsBullNameVisible { get; set; }

        /// <summary>Gets or sets the value of estrus category.</summary>
        public string EstrusCategoryText { get; set; }

        /// <summary>Gets or sets the estrus category text is visible.</summary>
        public bool IsEstrusCategoryTextVisible { get; set; }

        /// <summary>Gets or sets the value of the last pregnancy check.</summary>
        public string PregnancyCheckText { get; set; }

        /// <summary>Gets or sets the pregnancy check text is visible.</summary>
        public bool IsPregnancyCheckTextVisible { get; set; }

        /// <summary>Gets or sets the days since previous estrus text.</summary>
        public string DaysSincePreviousEstrusText { get; set; }

        /// <summary>Gets or sets the number of days since the previous estrus.</summary>
        public int DaysSincePreviousEstrus { get; set; }

        /// <summary>Gets or sets a value indicating whether the days since previous estrus notation is visible.</summary>
        public bool IsDaysSincePreviousEstrusVisible { get; set; }
    }
}
