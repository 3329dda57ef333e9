/*
 * A single asynchronous operation that updates the app.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IUpdateAppHandler
    {
        Task UpdateAppAsync();
    }
}
