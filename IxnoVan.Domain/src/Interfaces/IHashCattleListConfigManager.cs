/*
 * Reads and replaces the hash cattle list configuration, using the same IHashCattleListConfig type
 * in both directions.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IHashCattleListConfigManager
    {
        Task<IHashCattleListConfig> GetHashCattleListConfigAsync();

        Task UpdateHashCattleListConfigAsync(IHashCattleListConfig hashCattleListConfig);
    }
}
