using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Contains the assigned diagnosis ID for the registered diagnosis (accessible under the property <see cref="DiagnosisId"/>).
    /// </summary>
    public class RegisterZoDiagnosisResponse
    {
        /// <summary>
        /// Gets the diagnosis ID.
        /// </summary>
        [JsonProperty("diagnosis_id")]
        public int DiagnosisId { get; set; }
    }
}
