/*
 * Returns the stocked ear tag numbers as VALMELIN ear tag data, taking no input.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IEartagNumberListRequest
    {
        Task<IEnumerable<EarTagData>> GetStockedEarTagNumbersAsync();
    }
}
