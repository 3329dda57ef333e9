/*
 * Reads the current working focus selections and caches a new set of them under an agate number.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICurrentWorkingFocusSelectionDataManager
    {
        Task<IEnumerable<WorkingFocusSelection>> GetCurrentWorkingFocusSelectionsAsync();
        Task CacheCurrentWorkingFocusSelectionsAsync(string agateNumber, IEnumerable<WorkingFocusSelection> workingFocusSelections);
    }
}
