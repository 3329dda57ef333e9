using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Contains the ID of the created medication.
    /// </summary>
    public class RegisterZoMedicationResponse
    {
        /// <summary>
        /// Batch ID of the medication. This ID can be used to post images with the identified medication (not needed for this version's features).
        /// </summary>
        [JsonProperty("medication_id")]
        public long MedicationId { get; set; }
    }
}
