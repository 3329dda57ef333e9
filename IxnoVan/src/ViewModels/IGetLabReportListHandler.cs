/*
 * Asynchronously fetches lab report list items; takes no animal or filter argument.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IGetLabReportListHandler
    {
        Task<IEnumerable<LabReportListItemData>> GetLabReportListAsync();
    }
}
