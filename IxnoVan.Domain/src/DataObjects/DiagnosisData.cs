/*
 * Stores diagnoses and their extended findings as database rows and compares diagnoses field by
 * field. List properties marked Ignore are not mapped to columns; the Aggregate extension methods
 * turn them into pipe-separated strings that are stored, and the Net methods rebuild the lists
 * from those strings. IsNotEqual aggregates only its own lists before comparing strings, so the
 * other diagnosis must already hold current aggregated strings.
 */
using System.Collections.Generic;
using System.Linq;
using Taldara.Components.Database;
using SQLite;

namespace IxnoVan.Domain.DataObjects
{
    public class DiagnosisData : DataObjectBase
    {
        public virtual int ValmelinNumber { get; set; }
        public virtual string EarTagNumber { get; set; }
        public virtual System.DateTime DateOfDiagnosis { get; set; }
        public virtual int OrganSystemCode { get; set; }

        /// <summary>
        /// Kept out of the table; AggregatedFindingLocationCodes holds the stored form.
        /// </summary>
        [Ignore]
        public virtual IEnumerable<int> FindingLocationCodes { get; set; }

        public virtual string AggregatedFindingLocationCodes { get; set; }
        public virtual int SimpleFindingCode { get; set; }

        /// <summary>
        /// Also kept out of the table; only the finding codes reach AggregatedExtendedFindings, so
        /// the full findings must be supplied from their own rows.
        /// </summary>
        [Ignore]
        public virtual IEnumerable<ExtendedFindingData> ExtendedFindings { get; set; }

        public virtual string AggregatedExtendedFindings { get; set; }

        public virtual bool IsAntibiogrammed { get; set; }
        public virtual string VeterinaryName { get; set; }
        public virtual string Remarks { get; set; }

        /// <summary>
        /// Returns true at the first field that differs, checking date, organ system, finding
        /// locations, simple finding, extended finding codes, antibiogram flag, veterinary name and
        /// remarks in that order.
        /// </summary>
        public virtual bool IsNotEqual(DiagnosisData other)
        {
            if (other == null)
            {
                return false;
            }

            if (!this.DateOfDiagnosis.Equals(other.DateOfDiagnosis))
            {
                return true;
            }

            if (!this.OrganSystemCode.Equals(other.OrganSystemCode))
            {
                return true;
            }

            // Finding Locations
            this.AggregateFindingLocationCodes();
            // Only this side was re-aggregated, replacing its stored string with one built from
            // FindingLocationCodes; the other's string is used as stored. Order counts, so "3|12"
            // and "12|3" differ.
            if (!string.Equals(this.AggregatedFindingLocationCodes, other.AggregatedFindingLocationCodes,
                System.StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (!this.SimpleFindingCode.Equals(other.SimpleFindingCode))
            {
                return true;
            }

            // Extended Findings
            this.AggregateExtendedFindings();
            // Only extended finding codes are compared, so findings that differ just in detail
            // codes count as equal here.
            if (!string.Equals(this.AggregatedExtendedFindings, other.AggregatedExtendedFindings,
                System.StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (this.IsAntibiogrammed != other.IsAntibiogrammed)
            {
                return true;
            }

            // Case is ignored, so "Vet" and "VET" match; two nulls are equal, but null and an
            // empty string are not.
            if (!string.Equals(this.VeterinaryName, other.VeterinaryName, System.StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (!string.Equals(this.Remarks, other.Remarks, System.StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Plain negation of IsNotEqual, so it also re-aggregates this diagnosis's lists.
        /// </summary>
        public virtual bool IsEqual(DiagnosisData other)
        {
            return !this.IsNotEqual(other);
        }
    }

    /// <summary>
    /// Stored extended finding whose detail codes follow the same Ignore-plus-aggregated-string
    /// pattern as DiagnosisData.
    /// </summary>
    public class ExtendedFindingData : DataObjectBase
    {
        public virtual int ValmelinNumber { get; set; }
        public virtual string EarTagNumber { get; set; }

        public virtual int ParentId { get; set; }

        public virtual int ExtendedFindingCode { get; set; }

        [Ignore]
        public virtual IEnumerable<int> FindingDetailCodes { get; set; }

        public virtual string AggregatedFindingDetailCodes { get; set; }
    }

    /// <summary>
    /// A DiagnosisData with a long DiagnosisId added; it shares the same comparison and aggregation
    /// rules.
    /// </summary>
    public class SubjectDiagnosisData : DiagnosisData
    {
        public long DiagnosisId { get; set; }
    }

    internal static class DiagnosisDataExtensions
    {
        /// <summary>
        /// A null or empty list clears AggregatedFindingLocationCodes, so no earlier value remains.
        /// </summary>
        internal static void AggregateFindingLocationCodes(this DiagnosisData diagnosisData)
        {
            if (diagnosisData.FindingLocationCodes == null ||
                !diagnosisData.FindingLocationCodes.Any())
            {
                diagnosisData.AggregatedFindingLocationCodes = null;
                return;
            }

            // Joins in list order, e.g. [3, 12] gives "3|12".
            diagnosisData.AggregatedFindingLocationCodes = string.Join("|", diagnosisData.FindingLocationCodes);
        }

        /// <summary>
        /// Rebuilds FindingLocationCodes from the stored string; the result is always an array,
        /// empty for a null or empty string.
        /// </summary>
        internal static void NetFindingLocationCodes(this DiagnosisData diagnosisData)
        {
            if (string.IsNullOrEmpty(diagnosisData.AggregatedFindingLocationCodes))
            {
                diagnosisData.FindingLocationCodes = new int[0];
                return;
            }

            var list = new List<int>();
            var ss = diagnosisData.AggregatedFindingLocationCodes.Split(new[] {'|'});
            foreach (var s in ss)
            {
                // Empty or non-integer pieces are skipped silently, so "3||x|12" yields [3, 12].
                if (!string.IsNullOrEmpty(s) && int.TryParse(s, out var value))
                {
                    list.Add(value);
                }
            }

            diagnosisData.FindingLocationCodes = list.ToArray();
        }

        /// <summary>
        /// Like the location codes, an empty list clears the previous string.
        /// </summary>
        internal static void AggregateExtendedFindings(this DiagnosisData diagnosisData)
        {
            if (diagnosisData.ExtendedFindings == null ||
                !diagnosisData.ExtendedFindings.Any())
            {
                diagnosisData.AggregatedExtendedFindings = null;
                return;
            }

            // Only each finding's ExtendedFindingCode goes in, e.g. codes 4 and 8 give "4|8";
            // detail codes are stored by each ExtendedFindingData itself.
            var codes = diagnosisData.ExtendedFindings.Select(ef => ef.ExtendedFindingCode.ToString());

            diagnosisData.AggregatedExtendedFindings = string.Join("|", codes);
        }

        /// <summary>
        /// Sets ExtendedFindings from findings supplied by the caller, since the aggregated string
        /// holds only codes. Input that is not an IList is enumerated once into a list, so Any and
        /// ToArray don't run a lazy query twice.
        /// </summary>
        internal static void NetExtendedFindings(this DiagnosisData diagnosisData,
            IEnumerable<ExtendedFindingData> extendedFindings)
        {
            var extendedFindingDataList = extendedFindings as IList<ExtendedFindingData> ?? extendedFindings.ToList();
            if (!extendedFindingDataList.Any())
            {
                diagnosisData.ExtendedFindings = new ExtendedFindingData[0];
                return;
            }

            diagnosisData.ExtendedFindings = extendedFindingDataList.ToArray();
        }
    }

    internal static class ExtendedFindingDataExtensions
    {
        /// <summary>
        /// For example, [7, 9] gives "7|9". An empty list clears the previous value.
        /// </summary>
        internal static void AggregateFindingDetailCodes(this ExtendedFindingData extendedFindingData)
        {
            if (extendedFindingData.FindingDetailCodes == null ||
                !extendedFindingData.FindingDetailCodes.Any())
            {
                extendedFindingData.AggregatedFindingDetailCodes = null;
                return;
            }

            extendedFindingData.AggregatedFindingDetailCodes = string.Join("|", extendedFindingData.FindingDetailCodes);
        }

        /// <summary>
        /// Mirror of NetFindingLocationCodes for detail codes: null or empty gives an empty array,
        /// and empty or non-integer pieces are skipped.
        /// </summary>
        internal static void NetFindingDetailCodes(this ExtendedFindingData extendedFindingData)
        {
            if (string.IsNullOrEmpty(extendedFindingData.AggregatedFindingDetailCodes))
            {
                extendedFindingData.FindingDetailCodes = new int[0];
                return;
            }

            var list = new List<int>();
            var ss = extendedFindingData.AggregatedFindingDetailCodes.Split(new[] {'|'});
            foreach (var s in ss)
            {
                if (!string.IsNullOrEmpty(s) && int.TryParse(s, out var value))
                {
                    list.Add(value);
                }
            }

            extendedFindingData.FindingDetailCodes = list.ToArray();
        }
    }
}
