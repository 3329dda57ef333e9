/*
 * Reads one long order ID from the key order_id.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    public class OrderInseminatorResponse
    {
        [JsonProperty("order_id")]
        public long OrderId { get; set; }
    }
}
