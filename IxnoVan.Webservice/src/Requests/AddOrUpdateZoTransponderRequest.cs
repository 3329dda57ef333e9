/*
 * Serializes a single integer transponder code under the JSON key transponder_code.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Requests
{
    public class AddOrUpdateZoTransponderRequest
    {
        [JsonProperty("transponder_code")]
        public int TransponderCode { get; set; }

    }
}
