using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents a response that contains information, that is needed in order to calculate the
    /// CUSUM growth curve for a single cow.
    /// </summary>
    public class HerdFertilityResponse
    {
        /// <summary>
        /// Represents the x-intercept of the CUSUM growth curve.
        /// </summary>
        [JsonProperty("intercept")]
        public float Intercept { get; set; }

        /// <summary>
        /// Represents the slope of the CUSUM growth curve.
        /// </summary>
        [JsonProperty("slope")]
        public float Slope { get; set; }

        /// <summary>
        /// Represents a list of single points of the CUSUM growth curve.
        /// </summary>
        [JsonProperty("cowFertilityAverageList")]
        public IEnumerable<CusumListItemResponse> CusumList { get; set; } = Enumerable.Empty<CusumListItemResponse>();
    }
}
