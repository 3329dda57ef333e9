using System;
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    public class ZoInseminationResponse
    {
        /// <summary>
        /// Gets the ID of the insemination.
        /// </summary>
        [JsonProperty("insemination_id")]
        public long InseminationId { get; set; }

        /// <summary>
        /// Returns the lactation number of the insemination.
        /// </summary>
        [JsonProperty("lact_nr")]
        public int LactationNumber { get; set; }

        /// <summary>
        /// Returns the insemination number of the insemination.
        /// </summary>
        [JsonProperty("insem_nr")]
        public int InseminationNumber { get; set; }

        /// <summary>
        /// Gets the date of the insemination.
        /// </summary>
        [JsonProperty("event_date"), JsonConverter(typeof(JsonDateConverter))]
        public DateTime InseminationDate { get; set; }

        /// <summary>
        /// Determines, if the event has been observed or not.
        /// </summary>
        [JsonProperty("unobserved")]
        public bool Unobserved { get; set; }

        /// <summary>
        /// Gets the date to which the insemination has been registered.
        /// </summary>
        [JsonProperty("insemination_end_date"), JsonConverter(typeof(JsonDateConverter))]
        public DateTime? InseminationDateTo { get; set; }

        /// <summary>
        /// Gets the name of the husbandry of which the bull's bull stroke that has been used.
        /// </summary>
        [JsonProperty("deviating_husbandry_valmelin")]
        public string InseminationHusbandryName { get; set; }

        /// <summary>
        /// Returns the name of the bull.
        /// </summary>
        [JsonProperty("bull_name")]
        public string BullName { get; set; }

        /// <summary>
        /// Returns the bull's ear tag number.
        /// </summary>
        [JsonProperty("bull_eartag_number")]
        public string BullEarTagNumber { get; set; }

        /// <summary>
        /// Gets the sexing of the bull stroke that has been used.
        /// </summary>
        [JsonProperty("sexing")]
        public string Sexing { get; set; }
    }
}
