/*
 * Asynchronously deletes one estrus entry, identified by its long id.
 */
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IDeleteEstrusManager
    {
        Task DeleteEstrusAsync(long id);
    }
}
