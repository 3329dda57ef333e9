using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents a response that contains information, that is needed in order to calculate the risk factors for
    /// the next mating.
    /// </summary>
    public class PossibleFathersResponseV2
    {
        /// <summary>
        /// Gets the possible father.
        /// </summary>
        [JsonProperty("bulls_array")]
        public PossibleFatherResponse[] PossibleFathers { get; set; }
    }
}
