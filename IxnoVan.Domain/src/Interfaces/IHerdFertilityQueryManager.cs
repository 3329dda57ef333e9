/*
 * Returns herd fertility results for one HerdFertilityQueryType enum value.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;

namespace IxnoVan.Domain.Interfaces
{
    public interface IHerdFertilityQueryManager
    {
        Task<HerdFertilityQuery> GetHerdFertilityAsync(HerdFertilityQueryType query);
    }
}
