/*
 * Carries one insemination record as JSON through Newtonsoft.Json. The start date and the
 * insemination flag are value types marked Required.Always, so they are always present. Every
 * other field is a string or nullable and may be left unset, and both dates go through
 * JsonDateConverter.
 */
using System;
using Newtonsoft.Json;
namespace IxnoVan.Webservice.Requests
{
    public class InseminationRequest
    {
        [JsonProperty("insemination_date", Required = Required.Always), JsonConverter(typeof(JsonDateConverter))]
        public DateTime InseminationDate { get; set; }

        [JsonProperty("bull_eartag_number")]
        public string BullEarTagNumber { get; set; }

        [JsonProperty("bull_seed_id")]
        public long? BullSeedId { get; set; }

        /// <summary>
        /// As a bool, an unassigned flag is still sent as false rather than being left out.
        /// </summary>
        [JsonProperty("insemination", Required = Required.Always)]
        public bool IsInsemination { get; set; }

        [JsonProperty("unobserved")]
        public bool? Unobserved { get; set; }

        [JsonProperty("insemination_end_date"), JsonConverter(typeof(JsonDateConverter))]
        public DateTime? InseminationDateTo { get; set; }

        [JsonProperty("sexing")]
        public string Sexing { get; set; }

        [JsonProperty("sexing_method")]
        public int? SexingMethod { get; set; }

        [JsonProperty("deviating_husbandry_valmelin")]
        public int? InseminationHusbandryValmelinNumber { get; set; }
    }
}
