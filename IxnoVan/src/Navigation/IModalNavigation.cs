/*
 * Opens and closes modal pages by page name, and can pass typed parameters to the page being
 * pushed.
 */
using System.Threading.Tasks;

namespace IxnoVan.Navigation
{
    public interface IModalNavigation
    {
        Task PushModalAsync(string pageName);
        Task PushModalAsync<TParam>(string pageName, params TParam[] param);
        Task PopModalAsync();
        Task PopAllModalAsync();
    }
}
