/*
 * Asynchronously returns the cattle status data for one ear tag number.
 */
using System.Threading.Tasks;
using VALMELIN.Domain;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICattleStatusProvider
    {
        Task<CattleStatusData> GetCattleStatusAsync(string eartagNum);
    }
}
