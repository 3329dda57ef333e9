/*
 * Returns the insemination items for one ear tag number, matching the call of the same name in
 * IInseminationListManager.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IInseminationListProvider
    {
        Task<IEnumerable<InseminationItemData>> GetInseminationListAsync(string earTagNumber);
    }
}
