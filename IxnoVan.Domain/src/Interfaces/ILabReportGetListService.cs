/*
 * Asynchronously returns the list of lab report items, taking no arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILabReportGetListService
    {
        Task<IEnumerable<LabReportListItemData>> GetLabReportListAsync();
    }
}
