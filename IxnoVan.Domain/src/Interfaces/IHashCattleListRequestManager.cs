/*
 * Requests the hash cattle list, passing an isZoMember flag.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IHashCattleListRequestManager
    {
        Task RequestCattleListAsync(bool isZoMember);
    }
}
