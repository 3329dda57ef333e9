/*
 * Describes one stock medicine entry: index, code, stock code, name, source, unit and unit count,
 * a calculation-base text, recommended base amount, hour interval and treatment count, four
 * withdrawal times and an IsSwissMedic flag.
 */
using System;
namespace IxnoVan.Domain.DataObjects
{
    public class StockMedicationListItemData
    {
        public int Index
        {
            get; set;
        }

        public virtual string MedicineCode
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable here, while MedicationData and TopMedicineData hold MedicineFromStockCode
        /// as long?, so this one is 0 when unset.
        /// </summary>
        public virtual long MedicineFromStockCode
        {
            get;
            set;
        }

        public virtual string MedicineName
        {
            get;
            set;
        }

        public virtual string MedicineSource
        {
            get;
            set;
        }

        public virtual string MedicineUnit
        {
            get;
            set;
        }

        public virtual double NumberOfUnits
        {
            get;
            set;
        }

        public string MedicineAmountCalculationBase { get; set; }

        public double RecommendedBaseAmount { get; set; }

        public int RecommendedHourInterval { get; set; }

        public int RecommendedNumberOfTreatments { get; set; }

        public double MilkWithdrawalTime { get; set; }

        public double MeatWithdrawalTime { get; set; }

        public double OrganWithdrawalTime { get; set; }

        public double InjectionPointWithdrawalTime { get; set; }

        public bool IsSwissMedic { get; set; }
    }
}
