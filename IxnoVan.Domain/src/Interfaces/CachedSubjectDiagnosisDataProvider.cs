/*
 * Reads a cached diagnosis and its extended findings using the keys the writer stamps: diagnosis
 * id, ear tag, and the current VALMELIN number or 0. GetAsync takes the first matching diagnosis
 * and calls NetFindingLocationCodes on it. It then loads the findings whose ParentId equals the
 * diagnosis's ID through GetExtendedFindingsAsync and attaches them with NetExtendedFindings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public class CachedSubjectDiagnosisDataProvider : ICachedSubjectDiagnosisDataProvider
    {
        private  readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IRepository<ExtendedFindingData> _extendedFindingRepo;
        private readonly IRepository<SubjectDiagnosisData> _diagnosisDataRepo;

        public CachedSubjectDiagnosisDataProvider(
            IRepository<SubjectDiagnosisData> diagnosisDataRepo,
            IRepository<ExtendedFindingData> extendedFindingRepo,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new System.ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _extendedFindingRepo = extendedFindingRepo ?? throw new System.ArgumentNullException(nameof(extendedFindingRepo));
            _diagnosisDataRepo = diagnosisDataRepo ?? throw new System.ArgumentNullException(nameof(diagnosisDataRepo));
        }

        protected virtual int ValmelinNumber => _valmelinNumberSelectionStatus.CurrentValmelinNumber ?? 0;

        public virtual async Task<SubjectDiagnosisData> GetAsync(string earTagNumber, long diagnosisId )
        {
            var subjectDiagnosisDatas = await _diagnosisDataRepo.GetAsync(d =>
                d.DiagnosisId ==  diagnosisId &&
                d.EarTagNumber == earTagNumber &&
                d.ValmelinNumber == ValmelinNumber);

            // A null or empty query result returns null, so callers must handle a missing
            // diagnosis.
            if (subjectDiagnosisDatas == null || !subjectDiagnosisDatas.Any())
                return null;

            // When several rows match, only the first one the repository returns is used.
            var subjectDiagnosis = subjectDiagnosisDatas.FirstOrDefault();
            subjectDiagnosis.NetFindingLocationCodes();
            var dd = subjectDiagnosis as DiagnosisData;
            // The findings are looked up by this record's ID, the value
            // CachedSubjectDiagnosisDataAccess writes into each finding's ParentId.
            var extendedFindingDatas = await GetExtendedFindingsAsync(subjectDiagnosis?.ID ?? 0, earTagNumber);
            dd.NetExtendedFindings(extendedFindingDatas);

            return subjectDiagnosis;
        }

        private async Task<IEnumerable<ExtendedFindingData>> GetExtendedFindingsAsync(int id, string earTagNumber)
        {
            var extendedFindingDatas = 
                await _extendedFindingRepo.GetAsync(ef => 
                    ef.ParentId == id && 
                    ef.EarTagNumber == earTagNumber && 
                    ef.ValmelinNumber == ValmelinNumber);

            // Returns an empty array rather than null, so NetExtendedFindings always receives a
            // sequence.
            if (extendedFindingDatas == null || !extendedFindingDatas.Any())
                return new ExtendedFindingData[0];
            
            var findingDatas = new List<ExtendedFindingData>();
            foreach (var extendedFindingData in extendedFindingDatas)
            {
                // Each finding gets NetFindingDetailCodes, the read-side call for the
                // AggregateFindingDetailCodes that runs before findings are stored.
                extendedFindingData.NetFindingDetailCodes();
                findingDatas.Add(extendedFindingData);
            }

            return findingDatas;
        }
    }
}
