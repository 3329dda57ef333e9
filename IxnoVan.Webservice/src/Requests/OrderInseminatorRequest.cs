/*
 * JSON body for ordering an inseminator: four strings marked Required.Always, one of them a voice
 * message as Base64 text under encodedVoiceMessage, plus three optional strings. Json.NET refuses
 * to serialize the object while any of the four required strings is null.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Requests
{
    public class OrderInseminatorRequest
    {

        [JsonProperty("registration_office_phonenumber", Required = Required.Always)]
        public string RegistrationOfficePhoneNumber { get; set; }

        [JsonProperty("customer_phonenumber", Required = Required.Always)]
        public string CustomerPhoneNumber { get; set; }

        [JsonProperty("encodedVoiceMessage", Required = Required.Always)]
        public string Base64EncodedVoiceMessage { get; set; }

        [JsonProperty("cow_eartag_number", Required = Required.Always)]
        public string EartagNumber { get; set; }

        [JsonProperty("bull_article_id")]
        public string BullArticleId { get; set; }

        [JsonProperty("registration_point_name")]
        public string RegistrationPointName { get; set; }

        /// <summary>
        /// Maps to bull_article_id_optional, a second bull article beside BullArticleId.
        /// </summary>
        [JsonProperty("bull_article_id_optional")]
        public string BullArticleId2 { get; set; }
    }
}
