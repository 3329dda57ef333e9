/*
 * Asynchronously lists diagnostic data entries and deletes the log entries; neither call takes
 * arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IDiagnosticInformationManager
    {
        Task<IEnumerable<DiagnosticData>> GetInfoListAsync();

        Task DeleteLogEntriesAsync();
    }
}
