using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Each entry of SeedStorageResponse.SeedStorage; BullSeedId is the value sent back as
    /// InseminationRequest.BullSeedId.
    /// </summary>
    public class SeedInfoResponse
    {
        /// <summary>
        /// Gets the ID of the seed stroke.
        /// </summary>
        [JsonProperty("bull_seed_id")]
        public int BullSeedId { get; set; }

        /// <summary>
        /// Returns the sexing of the seed (either "sexed" or "non-sexed").
        /// </summary>
        [JsonProperty("sexing")]
        public string Sexing { get; set; }

        /// <summary>
        /// Returns the sexing method, with which the seed has been sexed with.
        /// </summary>
        [JsonProperty("sexing_method")]
        public int? SexingMethod { get; set; }

        /// <summary>
        /// Gets the EarTag number of the bull.
        /// </summary>
        [JsonProperty("bull_eartag_number")]
        public string BullEartagNumber { get; set; }

        /// <summary>
        /// Gets the name of the bull.
        /// </summary>
        [JsonProperty("bull_name")]
        public string BullName { get; set; }

        /// <summary>
        /// Gets the breed code of the bull.
        /// </summary>
        [JsonProperty("bull_breed_code")]
        public string BullBreedCode { get; set; }
    }
}
