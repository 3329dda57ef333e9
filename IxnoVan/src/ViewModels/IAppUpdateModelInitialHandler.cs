/*
 * Builds the initial app update model from a message string.
 */
using IxnoVan.Models;

namespace IxnoVan.ViewModels
{
    public interface IAppUpdateModelInitialHandler
    {
        IAppUpdateModel Initialize(string message);
    }
}
