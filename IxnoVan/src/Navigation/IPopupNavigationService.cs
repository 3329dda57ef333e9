/*
 * Exposes PopupAsync as the one asynchronous popup navigation operation.
 */
using System.Threading.Tasks;

namespace IxnoVan.Navigation
{
    public interface IPopupNavigationService
    {
        Task PopupAsync();
    }
}
