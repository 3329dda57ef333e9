/*
 * Modifies the insemination identified by its numeric id.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IInseminationModificationHandler
    {
        Task ModifyInseminationAsync(long inseminationId);
    }
}
