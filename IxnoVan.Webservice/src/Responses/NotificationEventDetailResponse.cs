/*
 * Describes one event of an animal: an int ID, a date, three nested ListItemResponse codes and a
 * bull name. EstrusHistoryResponse.Events holds a sequence of these. DaysSincePreviousEstrus is a
 * plain int, so a missing key yields 0.
 */
using Newtonsoft.Json;
using System;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents a single notification event.
    /// </summary>
    public class NotificationEventDetailResponse
    {
        [JsonProperty("id")]
        public int NotificationId { get; set; }

        [JsonProperty("event_date")]
        public DateTime EventDate { get; set; }

        [JsonProperty("event_type")]
        public ListItemResponse NotificationType { get; set; }

        [JsonProperty("estrus_category")]
        public ListItemResponse EstrusCategory { get; set; }

        [JsonProperty("pregnancy_state")]
        public ListItemResponse PregnancyState { get; set; }

        [JsonProperty("days_to_previous_estrus")]
        public int DaysSincePreviousEstrus { get; set; }

        [JsonProperty("bull_name")]
        public string BullName { get; set; }
    }
}
