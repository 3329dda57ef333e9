/*
 * Holds one diagnosis as JSON: the date as a string, an organ system code, finding location codes,
 * a simple finding and a nested array of ZoExtendedFindingRequest items. JsonProperty fixes each
 * key verbatim, so the mixed snake_case and PascalCase keys are sent exactly as written.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Requests
{
    public class ZoDiagnosisRequest
    {
        [JsonProperty("date_of_diagnosis")]
        public string DateOfDiagnosis { get; set; }

        [JsonProperty("organ_system_code")]
        public int OrganSystemCode { get; set; }

        [JsonProperty("FindingLocationCodes")]
        public int[] FindingLocationCodes { get; set; }

        [JsonProperty("SimpleFindingCode")]
        public int SimpleFindingCode { get; set; }

        [JsonProperty("ExtendedFindings")]
        public ZoExtendedFindingRequest[] ExtendedFindings { get; set; }

        [JsonProperty("Antibiogram")]
        public bool Antibiogram { get; set; }

        [JsonProperty("veterinary_name")]
        public string VeterinaryName { get; set; }

        [JsonProperty("remarks")]
        public string Remarks { get; set; }

    }
}
