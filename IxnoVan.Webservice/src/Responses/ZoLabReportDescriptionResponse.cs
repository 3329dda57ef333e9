/*
 * Lists one lab report by ID, description and creation date. The date is read through
 * JsonDateConverter rather than default parsing.
 */
using System;
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    public class ZoLabReportDescriptionResponse
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("creationDate"), JsonConverter(typeof(JsonDateConverter))]
        public DateTime CreationDate { get; set; }
    }
}
