/*
 * Deserializes a list of breeding bulls, each with its ear tag, name and breed code as strings.
 * The array arrives under the key breeding_bulls1.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    public class BreedingBullResponse
    {
        [JsonProperty("bull_eartag_number")]
        public string BullEartagNumber { get; set; }

        [JsonProperty("bull_name")]
        public string BullName { get; set; }

        [JsonProperty("bull_breed_code")]
        public string BullBreedCode { get; set; }
    }

    public class BreedingBullsResponse
    {
        [JsonProperty("breeding_bulls1")]
        public BreedingBullResponse[] BreedingBulls { get; set; }
    }
}
