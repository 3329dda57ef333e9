/*
 * One extended finding code with its detail codes, nested inside
 * ZoDiagnosisRequest.ExtendedFindings.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Requests
{
    public class ZoExtendedFindingRequest
    {
        [JsonProperty("ExtendedFindingCode")]
        public int ExtendedFindingCode { get; set; }

        [JsonProperty("FindingDetailCodes")]
        public int[] FindingDetailCodes { get; set; }
    }
}
