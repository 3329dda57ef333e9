/*
 * Defines the medication record MedicationData with two empty subclasses, OtherMedicineData and
 * StockMedicationData, a lighter TopMedicineData record, and mappings between them.
 * TopMedicineData keeps the medicine, dates, amount, withdrawal times, flags, remarks and
 * medication id, but it has no animal, diagnosis or treatment-schedule fields. ToOtherMedicineData
 * and the two ToTopMedicineData overloads copy the shared fields across.
 * ToRegisterZoMedicationRequestContract turns an OtherMedicineData into the web service request.
 * Going through TopMedicineData and back therefore loses the animal, diagnosis and schedule
 * values, and ToOtherMedicineData copies ID while the ToTopMedicineData overloads do not set it.
 */
using IxnoVan.Domain.Enums;
using IxnoVan.Localizations;
using IxnoVan.Webservice.Requests;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Adds no members; it is a distinct type because the mappings and the request conversion below
    /// take this class, not MedicationData.
    /// </summary>
    public class OtherMedicineData : MedicationData
    {
    }

    /// <summary>
    /// Adds no members and has no mapping here; it carries every MedicationData field as is.
    /// </summary>
    public class StockMedicationData : MedicationData
    {
    }

    /// <summary>
    /// DiagnosisId and MedicationId are non-nullable longs that are 0 until set,
    /// MedicineFromStockCode is nullable, and the dates are strings.
    /// </summary>
    public class MedicationData : Taldara.Components.Database.DataObjectBase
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
        /// Start and end dates are text passed through every mapping unchanged; nothing here parses
        /// them.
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

        /// <summary>
        /// Non-nullable here, unlike in MedicationListItemData, so it is 0 until set; it is sent as
        /// is in the registration request.
        /// </summary>
        public virtual long DiagnosisId
        {
            get;
            set;
        }

        public virtual double MedicineAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a medicine without a stock code carries null through every mapping and into
        /// the request.
        /// </summary>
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

        public virtual string MedicineName
        {
            get;
            set;
        }

        /// <summary>
        /// The four withdrawal times are doubles that every mapping copies unchanged; no unit or
        /// rounding is applied.
        /// </summary>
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

        /// <summary>
        /// Copied to and from TopMedicineData but not put into the registration request.
        /// </summary>
        public virtual long MedicationId
        {
            get;
            set;
        }

        /// <summary>
        /// NumberOfTreatments, TreatmentInterval, MedicineCode and MedicineSource reach the
        /// registration request, but TopMedicineData does not carry them, so they are lost on a
        /// trip through it.
        /// </summary>
        public int NumberOfTreatments
        {
            get;
            set;
        }

        public int TreatmentInterval
        {
            get;
            set;
        }

        public string MedicineCode
        {
            get;
            set;
        }

        public string MedicineSource
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A lighter medication record without animal, diagnosis or schedule fields; none of its
    /// members are virtual.
    /// </summary>
    public class TopMedicineData : Taldara.Components.Database.DataObjectBase
    {
        public string StartDateOfMedication
        {
            get;
            set;
        }

        public string EndDateOfMedication
        {
            get;
            set;
        }

        public double MedicineAmount
        {
            get;
            set;
        }

        public long? MedicineFromStockCode
        {
            get;
            set;
        }

        public string MedicineUnit
        {
            get;
            set;
        }

        public string MedicineName
        {
            get;
            set;
        }

        public double MilkWithdrawalTime
        {
            get;
            set;
        }

        public double MeatWithdrawalTime
        {
            get;
            set;
        }

        public double OrganWithdrawalTime
        {
            get;
            set;
        }

        public double InjectionPointWithdrawalTime
        {
            get;
            set;
        }

        public bool IsDoubleWithdrawalTime
        {
            get;
            set;
        }

        public bool IsCriticalAntibiotics
        {
            get;
            set;
        }

        public string Remarks
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable and 0 until set; the second ToTopMedicineData overload fills it from its
        /// argument instead of the source.
        /// </summary>
        public long MedicationId
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds the only mapping that starts from TopMedicineData.
    /// </summary>
    internal static class TopMedicineDataExtensions
    {
        /// <summary>
        /// Builds a new OtherMedicineData from every TopMedicineData member plus ID and leaves the
        /// source unchanged.
        /// </summary>
        internal static OtherMedicineData ToOtherMedicineData(this TopMedicineData topMedicineData)
        {
            // DiagnosisId, EarTagNumber, ValmelinNumber, NumberOfTreatments, TreatmentInterval,
            // MedicineCode and MedicineSource stay at their defaults.
            return new OtherMedicineData
            {
                EndDateOfMedication = topMedicineData.EndDateOfMedication,
                InjectionPointWithdrawalTime = topMedicineData.InjectionPointWithdrawalTime,
                IsCriticalAntibiotics = topMedicineData.IsCriticalAntibiotics,
                IsDoubleWithdrawalTime = topMedicineData.IsDoubleWithdrawalTime,
                MeatWithdrawalTime = topMedicineData.MeatWithdrawalTime,
                MedicationId = topMedicineData.MedicationId,
                MedicineAmount = topMedicineData.MedicineAmount,
                MedicineFromStockCode = topMedicineData.MedicineFromStockCode,
                MedicineName = topMedicineData.MedicineName,
                MedicineUnit = topMedicineData.MedicineUnit,
                MilkWithdrawalTime = topMedicineData.MilkWithdrawalTime,
                OrganWithdrawalTime = topMedicineData.OrganWithdrawalTime,
                Remarks = topMedicineData.Remarks,
                StartDateOfMedication = topMedicineData.StartDateOfMedication,
                ID = topMedicineData.ID
            };
        }
    }

    /// <summary>
    /// Holds the mappings that start from OtherMedicineData; StockMedicationData has none.
    /// </summary>
    internal static class OtherMedicineDataExtensions
    {
        /// <summary>
        /// Copies the shared medicine fields including MedicationId; ID, EarTagNumber,
        /// ValmelinNumber, DiagnosisId and the four schedule members are not carried over, so the
        /// result's ID stays at its default.
        /// </summary>
        internal static TopMedicineData ToTopMedicineData(this OtherMedicineData otherMedicineData)
        {
            return new TopMedicineData
            {
                EndDateOfMedication = otherMedicineData.EndDateOfMedication,
                InjectionPointWithdrawalTime = otherMedicineData.InjectionPointWithdrawalTime,
                IsCriticalAntibiotics = otherMedicineData.IsCriticalAntibiotics,
                IsDoubleWithdrawalTime = otherMedicineData.IsDoubleWithdrawalTime,
                MeatWithdrawalTime = otherMedicineData.MeatWithdrawalTime,
                MedicationId = otherMedicineData.MedicationId,
                MedicineAmount = otherMedicineData.MedicineAmount,
                MedicineFromStockCode = otherMedicineData.MedicineFromStockCode,
                MedicineName = otherMedicineData.MedicineName,
                MedicineUnit = otherMedicineData.MedicineUnit,
                MilkWithdrawalTime = otherMedicineData.MilkWithdrawalTime,
                OrganWithdrawalTime = otherMedicineData.OrganWithdrawalTime,
                Remarks = otherMedicineData.Remarks,
                StartDateOfMedication = otherMedicineData.StartDateOfMedication,
            };
        }

        /// <summary>
        /// The same copy as the overload above, except that MedicationId comes from the argument: a
        /// source with MedicationId 5 and an argument of 12 gives a result with 12.
        /// </summary>
        internal static TopMedicineData ToTopMedicineData(this OtherMedicineData otherMedicineData, long medicationId)
        {
            return new TopMedicineData
            {
                MedicationId = medicationId,
                EndDateOfMedication = otherMedicineData.EndDateOfMedication,
                InjectionPointWithdrawalTime = otherMedicineData.InjectionPointWithdrawalTime,
                IsCriticalAntibiotics = otherMedicineData.IsCriticalAntibiotics,
                IsDoubleWithdrawalTime = otherMedicineData.IsDoubleWithdrawalTime,
                MeatWithdrawalTime = otherMedicineData.MeatWithdrawalTime,
                MedicineAmount = otherMedicineData.MedicineAmount,
                MedicineFromStockCode = otherMedicineData.MedicineFromStockCode,
                MedicineName = otherMedicineData.MedicineName,
                MedicineUnit = otherMedicineData.MedicineUnit,
                MilkWithdrawalTime = otherMedicineData.MilkWithdrawalTime,
                OrganWithdrawalTime = otherMedicineData.OrganWithdrawalTime,
                Remarks = otherMedicineData.Remarks,
                StartDateOfMedication = otherMedicineData.StartDateOfMedication,
            };
        }

        /// <summary>
        /// Maps a medication to the registration request; ID, EarTagNumber and ValmelinNumber are not
        /// sent.
        /// </summary>
        internal static RegisterZoMedicationRequest ToRegisterZoMedicationRequestContract(this OtherMedicineData medication)
        {
            // Every other field is copied one to one, with the flags losing their Is prefix, so
            // IsCriticalAntibiotics becomes CriticalAntibiotics; MedicationId is also left out.
            return new RegisterZoMedicationRequest
            {
                CriticalAntibiotics = medication.IsCriticalAntibiotics,
                DiagnosisId = medication.DiagnosisId,
                DoubleWithdrawalTime = medication.IsDoubleWithdrawalTime,
                InjectionPointWithdrawalTime = medication.InjectionPointWithdrawalTime,
                MeatWithdrawalTime = medication.MeatWithdrawalTime,
                MedicineAmount = medication.MedicineAmount,
                MedicineFromStockCode = medication.MedicineFromStockCode,
                Remarks = medication.Remarks,
                StartDateOfMedication = medication.StartDateOfMedication,
                MilkWithdrawalTime = medication.MilkWithdrawalTime,
                OrganWithdrawalTime = medication.OrganWithdrawalTime,
                NumberOfTreatments = medication.NumberOfTreatments,
                TreatmentInterval = medication.TreatmentInterval,
                MedicineCode = medication.MedicineCode,
                MedicineSource = medication.MedicineSource,
                MedicineName = medication.MedicineName,
                MedicineUnit = medication.MedicineUnit,
                EndDateOfMedication = medication.EndDateOfMedication
            };
        }
    }
}
