using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents the response that contains information about the seed storage.
    /// </summary>
    public class SeedStorageResponse
    {
        /// <summary>
        /// Contains details about the seed strokes, that are in the husbandries seed storage.
        /// </summary>
        [JsonProperty("seed_storage")]
        public SeedInfoResponse[] SeedStorage { get; set; }
    }
}
