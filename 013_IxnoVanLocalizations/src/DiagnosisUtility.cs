using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;

namespace IxnoVan.Localizations
{
    /// <summary>
    /// The organ systems of the diagnosis keys, read from the DiagnoseKeys resources
    /// ("OrganSystem" followed by the code) in the current UI language. Nothing is known before
    /// Initialize: GetOrganSystems gives null and the lookups give null.
    /// </summary>
    public class DiagnosisUtility : IDiagnosisUtility
    {
        private const string KeyPrefix = "OrganSystem";

        private static readonly ResourceManager DiagnoseKeys =
            new ResourceManager("IxnoVan.Localizations.DiagnoseKeys", typeof(DiagnosisUtility).Assembly);

        private List<DiagnoseKeysOrganSystem> _organSystems;

        public void Initialize()
        {
            _organSystems = DiagnoseKeys.GetResourceSet(CultureInfo.CurrentUICulture, true, true)
                .Cast<DictionaryEntry>()
                .Select(entry => new DiagnoseKeysOrganSystem
                {
                    Code = int.Parse(((string)entry.Key).Substring(KeyPrefix.Length), CultureInfo.InvariantCulture),
                    Description = (string)entry.Value
                })
                .OrderBy(organSystem => organSystem.Code)
                .ToList();
        }

        public string GetOrganSystemDescription(int organSystemCode) => GetOrganSystem(organSystemCode)?.Description;

        public DiagnoseKeysOrganSystem GetOrganSystem(int organSystemCode) =>
            _organSystems?.FirstOrDefault(organSystem => organSystem.Code == organSystemCode);

        public IEnumerable<DiagnoseKeysOrganSystem> GetOrganSystems() => _organSystems;
    }
}
