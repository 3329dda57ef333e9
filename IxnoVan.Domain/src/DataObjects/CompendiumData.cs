/*
 * Stored medicine entry with dosage recommendations and withdrawal times; recommended amount,
 * interval and treatment count are nullable, so they can be missing, while the four numeric
 * withdrawal times always hold a value, alongside a text form in WithdrawalTime.
 */
using System;

using Taldara.Components.Database;
namespace IxnoVan.Domain.DataObjects
{
    public class CompendiumData: DataObjectBase
    {
        public DateTime LastModification { get; set; }
        public string MedicineCode { get; set; }
        public string MedicineName { get; set; }
        public string MedicineAmountCalculationBase { get; set; }        
        public string MedicineUnit { get; set; }
        public double? RecommendedBaseAmount { get; set; }
        public int? RecommendedHourInterval { get; set; }
        public int? RecommendedNumberOfTreatments { get; set; }        
        public double MilkWithdrawalTime { get; set; }
        public double MeatWithdrawalTime { get; set; }
        public double OrganWithdrawalTime { get; set; }
        public double InjectionPointWithdrawalTime { get; set; }
        public bool? IsSwissMedic { get; set; }
        public string WithdrawalTime { get; set; }
    }
}
