/*
 * Holds two strings that never read as null. Both the getters and the setters replace null with
 * string.Empty, so a JSON null or a missing key yields an empty string.
 */
using Newtonsoft.Json;
namespace IxnoVan.Webservice.Responses
{
    public class MatingQualityResponse
    {
        private string _inbreedingDegree;

        private string _hereditaryDefectRisk;

        [JsonProperty("inbreedingDegreeCombined")]
        public virtual string InbreedingDegree
        {
            get => _inbreedingDegree ?? string.Empty;
            set => _inbreedingDegree = value ?? string.Empty;
        }

        [JsonProperty("hereditaryDefectRisk")]
        public virtual string HereditaryDefectRisk
        {
            get => _hereditaryDefectRisk ?? string.Empty;
            set => _hereditaryDefectRisk = value ?? string.Empty;
        }

        /// <summary>
        /// Returns a new instance with both fields empty and ignores the current object's values.
        /// </summary>
        public virtual MatingQualityResponse DefaultResponse()
        {
            return new MatingQualityResponse()
            {
                InbreedingDegree = string.Empty,
                HereditaryDefectRisk = string.Empty
            };
        }
    }
}
