/*
 * Takes no argument, so the mating to delete must come from the implementation's own state.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IZoMatingModificationDeletionHandler
    {
        Task DeleteZoMatingAsync();
    }
}
