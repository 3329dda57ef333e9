using System;
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    public class ZoInseminationByIdResponse
    {
        /// <summary>
        /// Gets the ID of the insemination.
        /// </summary>
        [JsonProperty("insemination_id")]
        public int? InseminationId { get; set; }

        /// <summary>
        /// Gets the insemination date.
        /// </summary>
        [JsonProperty("insemination_start_date"), JsonConverter(typeof(JsonDateConverter))]
        public DateTime? InseminationDate { get; set; }

        /// <summary>
        /// Gets the creation date.
        /// </summary>
        [JsonProperty("creation_date"), JsonConverter(typeof(JsonDateConverter))]
        public DateTime? CreationDate { get; set; }

        /// <summary>
        /// Returns the cow's ear tag number, to which the insemination has been registered.
        /// </summary>
        [JsonProperty("cow_eartag_number")]
        public string CowEarTagNumber { get; set; }

        /// <summary>
        /// Returns the bull's ear tag number.
        /// </summary>
        [JsonProperty("bull_eartag_number")]
        public string BullEarTagNumber { get; set; }

        /// <summary>
        /// Returns the bull's seed id.
        /// </summary>
        [JsonProperty("bull_seed_id")]
        public int? BullSeedId { get; set; }

        /// <summary>
        /// Returns the name of the bull.
        /// </summary>
        [JsonProperty("bull_name")]
        public string BullName { get; set; }

        /// <summary>
        /// Determines if the overall action has been an insemination or mating.
        /// </summary>
        [JsonProperty("insemination")]
        public bool? IsInsemination { get; set; }

        /// <summary>
        /// Determines if the event has been observed or not.
        /// </summary>
        [JsonProperty("unobserved")]
        public bool? Unobserved { get; set; }

        /// <summary>
        /// Gets the date to which the insemination has been registered.
        /// </summary>
        [JsonProperty("insemination_end_date"), JsonConverter(typeof(JsonDateConverter))]
        public DateTime? InseminationDateTo { get; set; }

        /// <summary>
        /// Gets the sexing of the bull stroke that has been used.
        /// </summary>
        [JsonProperty("sexing")]
        public string Sexing { get; set; }

        /// <summary>
        /// Gets the sexing method (optional, may be null).
        /// </summary>
        [JsonProperty("sexing_method")]
        public int? SexingMethod { get; set; }

        /// <summary>
        /// Gets the deviating husbandry's VALMELIN nunber (optional, may be null).
        /// </summary>
        [JsonProperty("deviating_husbandry_valmelin")]
        public int? InseminationHusbandryValmelinNumber { get; set; }

        /// <summary>
        /// Gets the name of the husbandry of which the bull's bull stroke that has been used.
        /// </summary>
        [JsonProperty("deviating_husbandry_name")]
        public string InseminationHusbandryName { get; set; }

        /// <summary>
        /// Gets the acutal lactation number of the cattle.
        /// </summary>
        [JsonProperty("lact_nr")]
        public int? LactationNumber { get; set; }
    }
}
