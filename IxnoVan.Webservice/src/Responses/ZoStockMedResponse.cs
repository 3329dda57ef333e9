/*
 * A medicine held in stock: compendium-like data plus a stock code and a quantity. Unlike
 * ZoMedicineResponse, every numeric and bool field here is non-nullable. Missing keys therefore
 * read as 0 or false, and JSON nulls make Json.NET throw.
 */
using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    public class ZoStockMedResponse
    {
        [JsonProperty("medKey")]
        public string MedicineCode { get; set; }

        /// <summary>
        /// Bound from qrCodeNr, with the same long type and name as
        /// RegisterZoMedicationRequest.MedicineFromStockCode.
        /// </summary>
        [JsonProperty("qrCodeNr")]
        public long MedicineFromStockCode { get; set; }

        [JsonProperty("name")]
        public string MedicineName { get; set; }

        [JsonProperty("doseUnit")]
        public string MedicineUnit { get; set; }

        /// <summary>
        /// A double, so fractional stock quantities are kept.
        /// </summary>
        [JsonProperty("quantity")]
        public double NumberOfUnits { get; set; }

        [JsonProperty("medSource")]
        public string MedicineSource { get; set; }

        [JsonProperty("referenceSize")]
        public string MedicineAmountCalculationBase { get; set; }

        [JsonProperty("suggestedDose")]
        public double RecommendedBaseAmount { get; set; }

        [JsonProperty("defaultFromH")]
        public int RecommendedHourInterval { get; set; }

        [JsonProperty("defaultQty")]
        public int RecommendedNumberOfTreatments { get; set; }

        [JsonProperty("wmilk")]
        public double MilkWithdrawalTime { get; set; }

        [JsonProperty("wmeat")]
        public double MeatWithdrawalTime { get; set; }

        [JsonProperty("worgans")]
        public double OrganWithdrawalTime { get; set; }

        [JsonProperty("winj")]
        public double InjectionPointWithdrawalTime { get; set; }

        [JsonProperty("swmed")]
        public bool IsSwissMedic { get; set; }
    }
}
