/*
 * Describes one medication entry for a diagnosis as JSON for Newtonsoft.Json. DiagnosisId is the
 * only Required.Always member, and every other key uses Required.Default or no setting. Three
 * properties carry Obsolete attributes yet keep their JsonProperty keys. Assigning them compiles
 * with a warning and still sends the value.
 */
using Newtonsoft.Json;
using System;

namespace IxnoVan.Webservice.Requests
{
    public class RegisterZoMedicationRequest
    {
        /// <summary>
        /// A preformatted string rather than a DateTime, so no JsonDateConverter applies and the
        /// caller's text is sent as it is.
        /// </summary>
        [JsonProperty("medication_start_date", Required = Required.Default)]
        public string StartDateOfMedication { get; set; }

        [JsonProperty("medication_end_date", Required = Required.Default)]
        [Obsolete("This property is not needed anymore. The Webservice sets the end date internally of the start date.")]
        public string EndDateOfMedication { get; set; }

        /// <summary>
        /// As a long it is always written and is 0 when never assigned, which Required.Always does
        /// not catch because it only checks for null.
        /// </summary>
        [JsonProperty("diagnosis_id", Required = Required.Always)]
        public long DiagnosisId { get; set; }

        [JsonProperty("medication_quantity", Required = Required.Default)]
        public double MedicineAmount { get; set; }

        /// <summary>
        /// Nullable, so null keeps an absent stock code apart from 0.
        /// </summary>
        [JsonProperty("medicine_from_stock_code")]
        public long? MedicineFromStockCode { get; set; }

        [JsonProperty("medication_doseunit", Required = Required.Default)]
        [Obsolete("This property is not needed anymore. The Webservice uses the value saved within the medicine compendium.")]
        public string MedicineUnit { get; set; }

        [JsonProperty("medication_medicinename", Required = Required.Default)]
        [Obsolete("This property is not needed anymore. The Webservice uses the value saved within the medicine compendium.")]
        public string MedicineName { get; set; }

        [JsonProperty("medication_wmilk_days", Required = Required.Default)]
        public double MilkWithdrawalTime { get; set; }

        [JsonProperty("medication_wmeat_days", Required = Required.Default)]
        public double MeatWithdrawalTime { get; set; }

        [JsonProperty("medication_worganic_days", Required = Required.Default)]
        public double OrganWithdrawalTime { get; set; }

        [JsonProperty("medication_winjection_days", Required = Required.Default)]
        public double InjectionPointWithdrawalTime { get; set; }

        /// <summary>
        /// Both flags default to false when unset and are written either way.
        /// </summary>
        [JsonProperty("medication_double_wtime", Required = Required.Default)]
        public bool DoubleWithdrawalTime { get; set; }

        [JsonProperty("medication_critical_antibiotics", Required = Required.Default)]
        public bool CriticalAntibiotics { get; set; }

        [JsonProperty("medication_remarks", Required = Required.Default)]
        public string Remarks { get; set; }

        [JsonProperty("medicine_code", Required = Required.Default)]
        public string MedicineCode { get; set; }

        /// <summary>
        /// This value should actually be set to null to save network bandwith.
        /// </summary>
        [JsonProperty("medication_source", Required = Required.Default)]
        public string MedicineSource { get; set; }

        /// <summary>
        /// Nullable ints, so an unset count or interval stays null instead of 0.
        /// </summary>
        [JsonProperty("medication_quantity_qty", Required = Required.Default)]
        public int? NumberOfTreatments { get; set; }

        [JsonProperty("medication_from_h", Required = Required.Default)]
        public int? TreatmentInterval { get; set; }
    }
}
