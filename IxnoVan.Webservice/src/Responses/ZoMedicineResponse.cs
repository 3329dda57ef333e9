/*
 * One compendium medicine, read from short keys. Recommended dose, interval and treatment count
 * are nullable. The four withdrawal times are plain doubles that become 0 when missing.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents a single medicine of the medicine compendium.
    /// </summary>
    public class ZoMedicineResponse
    {
        [JsonProperty("key")]
        public string MedicineCode { get; set; }

        [JsonProperty("name")]
        public string MedicineName { get; set; }

        [JsonProperty("reference_size")]
        public string MedicineAmountCalculationBase { get; set; }

        [JsonProperty("dose_unit")]
        public string MedicineUnit { get; set; }

        [JsonProperty("suggested_dose")]
        public double? RecommendedBaseAmount { get; set; }

        [JsonProperty("default_from_h")]
        public int? RecommendedHourInterval { get; set; }

        [JsonProperty("default_qty")]
        public int? RecommendedNumberOfTreatments { get; set; }

        [JsonProperty("wmilk")]
        public double MilkWithdrawalTime { get; set; }

        [JsonProperty("wmeat")]
        public double MeatWithdrawalTime { get; set; }

        [JsonProperty("worgans")]
        public double OrganWithdrawalTime { get; set; }

        [JsonProperty("winj")]
        public double InjectionPointWithdrawalTime { get; set; }

        /// <summary>
        /// Nullable here, unlike in the stock medicine response, so an absent swmed stays null
        /// rather than false.
        /// </summary>
        [JsonProperty("swmed")]
        public bool? IsSwissMedic { get; set; }

        /// <summary>
        /// Free text from tableWithdrawalTime, kept separate from the numeric withdrawal fields
        /// above.
        /// </summary>
        [JsonProperty("tableWithdrawalTime")]
        public string WithdrawalTime { get; set; }
    }
}
