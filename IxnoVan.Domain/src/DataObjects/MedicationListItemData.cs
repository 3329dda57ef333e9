/*
 * Represents one medication in a list: the animal's ear tag and Valmelin number, start and end
 * dates as strings, dose, optional diagnosis and medication ids, medicine name, code, source,
 * unit, amount and stock code, four withdrawal times, double-withdrawal and critical-antibiotic
 * flags, remarks, and treatment count and interval. It carries the same fields as MedicationData,
 * but it makes DiagnosisId and MedicationId nullable and adds MedicineDose, so a row may lack
 * either id. ToString returns MedicineName, so string conversion and interpolation show the
 * medicine name.
 */
using IxnoVan.Domain.Enums;
using IxnoVan.Localizations;

namespace IxnoVan.Domain.DataObjects
{
    public class MedicationListItemData : Taldara.Components.Database.DataObjectBase
    {
        public virtual string EarTagNumber
        {
            get;
            set;
        }

        public virtual int ValmelinNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Dates are held as text; nothing here parses or checks their format.
        /// </summary>
        public virtual string StartDateOfMedication
        {
            get;
            set;
        }

        public virtual string EndDateOfMedication
        {
            get;
            set;
        }

        public virtual string MedicineDose
        {
            get;
            set;
        }

        public virtual long? DiagnosisId
        {
            get;
            set;
        }

        public virtual long? MedicationId
        {
            get;
            set;
        }

        public virtual string MedicineName
        {
            get;
            set;
        }

        public virtual double MilkWithdrawalTime
        {
            get;
            set;
        }

        public virtual double MeatWithdrawalTime
        {
            get;
            set;
        }

        public virtual double OrganWithdrawalTime
        {
            get;
            set;
        }

        public virtual double InjectionPointWithdrawalTime
        {
            get;
            set;
        }

        public virtual bool IsDoubleWithdrawalTime
        {
            get;
            set;
        }

        public virtual bool IsCriticalAntibiotics
        {
            get;
            set;
        }

        public virtual string Remarks
        {
            get;
            set;
        }

        public virtual double MedicineAmount
        {
            get;
            set;
        }

        public virtual string MedicineCode
        {
            get;
            set;
        }

        public virtual int TreatmentInterval
        {
            get;
            set;
        }

        public virtual int NumberOfTreatments
        {
            get;
            set;
        }

        public virtual string MedicineSource
        {
            get;
            set;
        }

        public virtual long? MedicineFromStockCode
        {
            get;
            set;
        }

        public virtual string MedicineUnit
        {
            get;
            set;
        }

        /// <summary>
        /// Returns null when MedicineName is unset.
        /// </summary>
        public override string ToString()
        {
            return this.MedicineName;
        }
    }
}
