using System.Collections.Generic;

namespace IxnoVan.Localizations
{
    /// <summary>
    /// Callers should call Initialize before the lookup methods; each returns data keyed by integer
    /// organ system code.
    /// </summary>
    public interface IDiagnosisUtility
    {
        void Initialize();
        string GetOrganSystemDescription(int organSystemCode);
		DiagnoseKeysOrganSystem GetOrganSystem(int organSystemCode);
		IEnumerable<DiagnoseKeysOrganSystem> GetOrganSystems();
    }
}
