/*
 * Extended form of the single-event response. It has a long ID plus lactation, insemination and
 * bull details, and it lives alongside the first type. EstrusHistoryContractV2.Events holds arrays
 * of it. Nullable fields stay null when absent, while EventDate and DaysSincePreviousEstrus are
 * value types that default when missing.
 */
using System;
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents a single notification event with details.
    /// </summary>
    public class NotificationEventDetailsResponseV2
    {
        /// <summary>
        /// A long here, where the first version uses int, so larger IDs fit.
        /// </summary>
        [JsonProperty("id")]
        public long NotificationId { get; set; }

        [JsonProperty("bull_eartag_number")]
        public string BullEartagNumber { get; set; }

        /// <summary>
        /// Bound from inseminationInformation; the JSON key decides the content, not the property
        /// name.
        /// </summary>
        [JsonProperty("inseminationInformation")]
        public string DataSource { get; set; }

        [JsonProperty("lact_nr")]
        public int? LactationNumber { get; set; }

        [JsonProperty("insem_nr")]
        public int? InseminationNumber { get; set; }

        /// <summary>
        /// DataSource and this property take keys whose names differ from the property names; this
        /// one takes "deviating_husbandry_valmelin" into a name field.
        /// </summary>
        [JsonProperty("deviating_husbandry_valmelin")]
        public string InseminationHusbandryName { get; set; }

        [JsonProperty("sexing")]
        public string Sexing { get; set; }

        [JsonProperty("unobserved")]
        public bool? Unobserved { get; set; }

        /// <summary>
        /// Carries no JsonDateConverter, unlike the request side, so parsing uses the serializer's
        /// default date handling.
        /// </summary>
        [JsonProperty("insemination_end_date")]
        public DateTime? InseminationDateTo { get; set; }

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
