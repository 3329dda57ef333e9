/*
 * Writes cached diagnosis records into one repository and their extended findings into another,
 * keeping the two in step. Each write stamps the current VALMELIN number (0 when none is
 * selected), runs the Aggregate methods and inserts the diagnosis. It then calls
 * SaveExtendedFindingsAsync, which links the children through the diagnosis's ID. The keys stamped
 * here are the ones CachedSubjectDiagnosisDataProvider filters on when reading back, so a record
 * written under one VALMELIN selection is not found under another.
 */
using System.Threading.Tasks;

using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Stores diagnosis records together with their extended findings, linked by the parent
    /// record's ID, VALMELIN number and ear tag.
    /// </summary>
    public class CachedSubjectDiagnosisDataAccess : ICachedSubjectDiagnosisDataAccess
    {

        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IRepository<ExtendedFindingData> _extendedFindingRepo;
        private readonly IRepository<SubjectDiagnosisData> _diagnosisDataRepo;

        public CachedSubjectDiagnosisDataAccess(
            IRepository<SubjectDiagnosisData> diagnosisDataRepo,
            IRepository<ExtendedFindingData> extendedFindingRepo,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
            _extendedFindingRepo = extendedFindingRepo ?? throw new System.ArgumentNullException(nameof(extendedFindingRepo));
            _diagnosisDataRepo = diagnosisDataRepo ?? throw new System.ArgumentNullException(nameof(diagnosisDataRepo));
        }

        protected virtual int ValmelinNumber => _valmelinNumberSelectionStatus.CurrentValmelinNumber ?? 0;


        /// <summary>
        /// The three key fields are set before aggregating and inserting, because reads, updates
        /// and deletes all filter on VALMELIN number, ear tag and diagnosis id.
        /// </summary>
        public virtual async Task SaveAsync(SubjectDiagnosisData subject, string earTagNumber, long diagnosisId)
        {
            subject.ValmelinNumber = ValmelinNumber;
            subject.DiagnosisId = diagnosisId;
            subject.EarTagNumber = earTagNumber;
            subject.AggregateFindingLocationCodes();
            subject.AggregateExtendedFindings();

            await _diagnosisDataRepo.CreateAsync(subject);

            // This runs after the parent insert because each finding takes subject.ID as its
            // ParentId.
            await SaveExtendedFindingsAsync(subject);
        }

        /// <summary>
        /// Replaces every stored copy of this diagnosis for the current VALMELIN number; when none
        /// exists nothing is saved.
        /// </summary>
        public virtual async Task UpdateAsync(SubjectDiagnosisData subjectDiagnosisData)
        {
            // Diagnosis id and ear tag come from the passed object, while the VALMELIN number
            // comes from the current selection. A record made under a different selection is
            // therefore not matched and is left unchanged.
            var subjects = await _diagnosisDataRepo
                .GetAsync(hd =>
                    hd.DiagnosisId == subjectDiagnosisData.DiagnosisId &&
                    hd.EarTagNumber == subjectDiagnosisData.EarTagNumber &&
                    hd.ValmelinNumber == ValmelinNumber);

            if (System.Linq.Enumerable.Any(subjects))
            {
                foreach (var diagnosis in subjects)
                {
                    // For each stored match, the stored diagnosis is deleted along with the
                    // findings carried by the passed-in object, not findings looked up from the
                    // store. SaveExtendedFindingsAsync then also clears stored findings by
                    // ParentId.
                    await _diagnosisDataRepo.DeleteAsync(diagnosis);
                    foreach (var extendedFindingData in subjectDiagnosisData.ExtendedFindings)
                    {
                        await _extendedFindingRepo.DeleteAsync(extendedFindingData);
                    }
                }

                // The ear tag and diagnosis id already matched the query, so only the VALMELIN number
                // is restamped before reinserting.
                subjectDiagnosisData.ValmelinNumber = ValmelinNumber;

                subjectDiagnosisData.AggregateExtendedFindings();
                subjectDiagnosisData.AggregateFindingLocationCodes();

                // The object is reinserted and its findings are rewritten in the same order as
                // SaveAsync: parent first, then children.
                await _diagnosisDataRepo.CreateAsync(subjectDiagnosisData);
                await SaveExtendedFindingsAsync(subjectDiagnosisData);
            }
        }

        public virtual async Task DeleteAsync(SubjectDiagnosisData subjectDiagnosisData)
        {
            // The VALMELIN number is restamped to the current selection before the delete.
            subjectDiagnosisData.ValmelinNumber = ValmelinNumber;
            // The diagnosis is removed first, then each finding listed on the passed object.
            // Stored findings that are not on its ExtendedFindings list stay in the store.
            await _diagnosisDataRepo.DeleteAsync(subjectDiagnosisData);
            foreach (var extendedFindingData in subjectDiagnosisData.ExtendedFindings)
            {
                await _extendedFindingRepo.DeleteAsync(extendedFindingData);
            }
        }

        /// <summary>
        /// Wipes both tables for every VALMELIN number and ear tag, not just the current selection.
        /// </summary>
        public virtual async Task DeleteOfflineDataAsync()
        {
            await _diagnosisDataRepo.DeleteAllAsync();
            await _extendedFindingRepo.DeleteAllAsync();
        }

        /// <summary>
        /// Replaces the child findings of subject. It first deletes the stored findings whose
        /// VALMELIN number, ear tag and ParentId match the subject. Then it stamps each finding in
        /// subject.ExtendedFindings with those three values, aggregates its detail codes and
        /// inserts it. Calling this twice for the same subject leaves one set, not two, and an
        /// empty ExtendedFindings list leaves no stored findings for that parent.
        /// </summary>
        private async Task SaveExtendedFindingsAsync(SubjectDiagnosisData subject)
        {
            var existingExtendedFindings =
                await _extendedFindingRepo.GetAsync(
                    ef =>
                        ef.ValmelinNumber == subject.ValmelinNumber &&
                        ef.EarTagNumber == subject.EarTagNumber &&
                        ef.ParentId == subject.ID);

            foreach (var extendedFinding in existingExtendedFindings)
            {
                await _extendedFindingRepo.DeleteAsync(extendedFinding);
            }

            foreach (var extendedFinding in subject.ExtendedFindings)
            {
                extendedFinding.ValmelinNumber = subject.ValmelinNumber;
                extendedFinding.ParentId = subject.ID;
                extendedFinding.EarTagNumber = subject.EarTagNumber;

                extendedFinding.AggregateFindingDetailCodes();
                await _extendedFindingRepo.CreateAsync(extendedFinding);
            }
        }
    }
}
