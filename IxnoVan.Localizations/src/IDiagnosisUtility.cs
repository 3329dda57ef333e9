/*
 * Declares a contract for looking up organ-system entries by integer code, either as the full
 * entry or as its description text, or for listing all entries.
 */
using System.Collections.Generic;
using mf.CommonModels.EnumClasses;
using mf.CommonModels.Models;
using mf.CommonModels.Enum;

namespace IxnoVan.Localizations
{
    public interface IDiagnosisUtility
    {
        void Initialize();
        string GetOrganSystemDescription(int organSystemCode);
		DiagnoseKeysOrganSystem GetOrganSystem(int organSystemCode);
		IEnumerable<DiagnoseKeysOrganSystem> GetOrganSystems();
    }
}
