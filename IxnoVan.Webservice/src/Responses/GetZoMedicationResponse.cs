using Newtonsoft.Json;

namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents a logged medication, that was logged into the animal's <see cref="ZoHealthDataResponse"/>.
    /// </summary>
    public class GetZoMedicationResponse
    {
        /// <summary>
        /// Start date of the medication.
        /// </summary>
        [JsonProperty("medStartDate")]
        public string StartDateOfMedication { get; set; }

        /// <summary>
        /// End date of the medication.
        /// </summary>
        [JsonProperty("medEndDate")]
        public string EndDateOfMedication { get; set; }

        /// <summary>
        /// Contains the diagnosis ID, the medication that has been administered belonged to. Partner applications
        /// may ignore this value.
        /// </summary>
        [JsonProperty("medDiagId")]
        public long? DiagnosisId { get; set; }

        /// <summary>
        /// Contains the (internal) treatment ID, at which the medication has been administered. If this value is null,
        /// the medication is a single one, that was not part of a treatment.
        /// </summary>
        [JsonProperty("medId")]
        public long? MedicationId { get; set; }

        /// <summary>
        /// Medicine dose - usually not needed by most consumers.
        /// </summary>
        [JsonProperty("medDose")]
        public string MedicineDose { get; set; }

        /// <summary>
        /// Contains the amount that has been administered.
        /// </summary>
        [JsonProperty("medAmount")]
        public double MedicineAmount { get; set; }

        /// <summary>
        /// Gets the medicine's code.
        /// </summary>
        [JsonProperty("medEPC")]
        public string MedicineCode { get; set; }

        /// <summary>
        /// Contains the interval in which the medication has been administered.
        /// </summary>
        [JsonProperty("medInterval")]
        public int TreatmentInterval { get; set; }

        /// <summary>
        /// Contains the number of treatments, usually 1.
        /// </summary>
        [JsonProperty("medTreatQty")]
        public int NumberOfTreatments { get; set; }

        /// <summary>
        /// Contains the medication's name.
        /// </summary>
        [JsonProperty("medName")]
        public string MedicineName { get; set; }

        /// <summary>
        /// The medication's calculated withdrawal time for milk.
        /// </summary>
        [JsonProperty("medWMilch")]
        public double MilkWithdrawalTime { get; set; }

        /// <summary>
        /// The medication's calculated withdrawal time for meat.
        /// </summary>
        [JsonProperty("medWFleisch")]
        public double MeatWithdrawalTime { get; set; }

        /// <summary>
        /// The medication's calculated withdrawal time for organs.
        /// </summary>
        [JsonProperty("medWOrgane")]
        public double OrganWithdrawalTime { get; set; }

        /// <summary>
        /// The medication's calculated withdrawal time for injecion points.
        /// </summary>
        [JsonProperty("medWInjektionspunkt")]
        public double InjectionPointWithdrawalTime { get; set; }

        /// <summary>
        /// Determines, if the medication has been administered with a double withdrawal time.
        /// </summary>
        [JsonProperty("medWDoppelt")]
        public bool DoubleWithdrawalTime { get; set; }

        /// <summary>
        /// Determines, if the medication is a critically important antibiotic (OAM).
        /// </summary>
        [JsonProperty("medKLA")]
        public bool CriticalAntibiotics { get; set; }

        /// <summary>
        /// Contains the user-entered remarks.
        /// </summary>
        [JsonProperty("medRemarks")]
        public string Remarks { get; set; }

        /// <summary>
        /// Contains the source of the medication.
        /// </summary>
        [JsonProperty("medQuelle")]
        public string MedicineSource { get; set; }
    }
}
