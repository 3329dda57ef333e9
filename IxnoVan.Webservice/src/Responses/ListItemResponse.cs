/*
 * A value code with its localized display name, nested in the event responses.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    public class ListItemResponse
    {
        [JsonProperty("value")]
        public int Value { get; set; }

        [JsonProperty("localizedName")]
        public string LocalizedName { get; set; }
    }
}
