/*
 * Holds one diagnosis record for an animal and keeps its medicine names in two forms: the
 * Medicines array, which sqlite-net skips as a column, and AggregatedMedicines, one pipe-joined
 * string that it maps. The extension methods move between the forms: SetMedicines and
 * AggregateMedicines write the array into the string, while GetMedicines and NetMedicines split
 * the string back. The array must be aggregated before a save and refreshed with NetMedicines
 * after a load, because only the string is mapped.
 */
using Taldara.Components.Database;
using SQLite;
using System;
using System.Linq;
namespace IxnoVan.Domain.DataObjects
{
    public class HealthData : DataObjectBase
    {
        public virtual int ValmelinNumber
        {
            get;
            set;
        }

        public virtual string EarTagNumber
        {
            get;
            set;
        }

        public virtual DateTime? DateOfDiagnosis
        {
            get;
            set;
        }

        public virtual DateTime? RelevantMilkClearance
        {
            get;
            set;
        }

        public virtual DateTime? RelevantMeatClearance
        {
            get;
            set;
        }

        public virtual long DiagnosisId
        {
            get;
            set;
        }

        public virtual int OrganSystemCode
        {
            get;
            set;
        }

        /// <summary>
        /// The sqlite-net Ignore attribute keeps this array out of the table mapping, so only
        /// AggregatedMedicines carries the names to storage.
        /// </summary>
        [IgnoreAttribute]
        public virtual string[] Medicines
        {
            get;set;
        }

        public virtual string AggregatedMedicines
        {
            get;
            set;
        }

        public virtual bool Antibiogram
        {
            get;
            set;
        }
    }

    internal static class HealthDataExtension
    {
        internal static void AggregateMedicines(this HealthData healthData)
        {
            // A null array leaves any earlier AggregatedMedicines value untouched; an empty array
            // clears it.
            if (healthData.Medicines == null)
            {
                return;
            }
            // Example: {"A","B"} becomes "A|B", which GetMedicines later splits back into the same
            // two names.
            healthData.AggregatedMedicines = string.Join("|", healthData.Medicines);
        }

        internal static string[] GetMedicines(this HealthData healthData)
        {
            // Null or empty text yields an empty array rather than an array holding one empty
            // string.
            if (string.IsNullOrEmpty(healthData.AggregatedMedicines))
                return new string[] { };
            return healthData.AggregatedMedicines.Split('|');
        }

        internal static void NetMedicines(this HealthData healthData)
        {
            healthData.Medicines = healthData.GetMedicines();
        }

        /// <summary>
        /// Throws if medicineNames is null; an empty sequence clears the stored text.
        /// </summary>
        internal static void SetMedicines(this HealthData healthData, System.Collections.Generic.IEnumerable<string> medicineNames)
        {
            healthData.Medicines = medicineNames.ToArray();
            healthData.AggregateMedicines();
        }
    }
}
