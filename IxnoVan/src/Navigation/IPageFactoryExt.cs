/*
 * Extends IPageFactory with creating a page by name asynchronously and initializing it as a
 * separate step, with or without typed parameters.
 */
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.Navigation;
using Xamarin.Forms;

namespace IxnoVan.Navigation
{
    public interface IPageFactoryExt : IPageFactory
    {
        Task<Page> GetPageAsync(string pageName);
        Task InitializePageAsync(Page page);
        Task InitializePageAsync<TParam>(Page page, params TParam[] param);
    }
}
