/*
 * Health record for one diagnosis. Only medications and diagnosis_id have explicit keys, and the
 * rest bind by property name. Medicines arrive as plain strings rather than structured medication
 * objects.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    public class ZoHealthDataResponse
    {
        /// <summary>
        /// Gets the cattle's medications.
        /// </summary>
        [JsonProperty("medications")]
        public string[] Medicines { get; set; }

        [JsonProperty("diagnosis_id")]
        public long DiagnosisId { get; set; }
        public int OrganSystemCode { get; set; }
        public string DateOfDiagnosis { get; set; }
        public string RelevantMilkClearance { get; set; }
        public string RelevantMeatClearance { get; set; }
        public bool Antibiogram { get; set; }
    }
}
