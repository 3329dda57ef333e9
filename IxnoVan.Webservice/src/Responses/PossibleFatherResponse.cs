using Newtonsoft.Json;
using System;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents a possible father of a cow, which is needed to calculate the risks for the next mating.
    /// </summary>
    public class PossibleFatherResponse
    {
        /// <summary>
        /// Gets the bull's EarTag number.
        /// </summary>
        [JsonProperty("bull_eartag_number")]
        public string FatherEarTagNumber { get; set; }

        /// <summary>
        /// Gets the bull's name.
        /// </summary>
        [JsonProperty("bull_name")]
        public string FatherName { get; set; }

        /// <summary>
        /// Gets the breed of the bull.
        /// </summary>
        [JsonProperty("bull_breed_code")]
        public string FatherRaceCode { get; set; }

        /// <summary>
        /// Gets the date of the next insemination.
        /// </summary>
        [JsonProperty("estimated_insemination_date")]
        public DateTime InseminationDate { get; set; }
    }
}
