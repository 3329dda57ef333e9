/*
 * Asynchronously submits a filled inseminator ordering and returns no result.
 */
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IInseminatorOrderingNotifier
    {
        Task SubmitInseminatorOrderingAsync(IInseminatorOrdering inseminatorOrdering);
    }
}
