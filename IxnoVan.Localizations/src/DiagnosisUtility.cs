using System.Collections.Generic;
using System.Linq;
using mf.CommonModels.EnumClasses;
using mf.CommonModels.Models;

namespace IxnoVan.Localizations
{
    /// <summary>
    /// The organ systems of the diagnosis keys (mf.CommonModels), with their findings. Nothing is
    /// known before Initialize: GetOrganSystems gives null and the lookups give null.
    /// </summary>
    public class DiagnosisUtility : IDiagnosisUtility
    {
        private List<DiagnoseKeysOrganSystem> _organSystems;

        public void Initialize()
        {
            _organSystems = DiagnoseKeys.OrganSystems.OrderBy(organSystem => organSystem.Code).ToList();
        }

        public string GetOrganSystemDescription(int organSystemCode) => GetOrganSystem(organSystemCode)?.Description;

        public DiagnoseKeysOrganSystem GetOrganSystem(int organSystemCode) =>
            _organSystems?.FirstOrDefault(organSystem => organSystem.Code == organSystemCode);

        public IEnumerable<DiagnoseKeysOrganSystem> GetOrganSystems() => _organSystems;
    }
}
