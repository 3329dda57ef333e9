/*
 * Lists ear tag types as an int-to-string dictionary, given an optional selected type. It also
 * saves an order with an optional type and amount.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IOrderCattleEarTagsManager
    {
        Task<Dictionary<int, string>> GetEarTagTypesAsync(int? selectedEarTagType);

        Task SaveAsync(int? selectedEarTagType, int? earTagTypeAmount);
    }
}
