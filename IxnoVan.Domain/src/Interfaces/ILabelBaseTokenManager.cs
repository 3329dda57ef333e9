/*
 * Asynchronously returns a label base token, taking no arguments.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILabelBaseTokenManager
    {
        Task<ILabelBaseToken> GetTokenAsync();
    }
}
