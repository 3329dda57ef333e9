/*
 * Abstracts how the app navigates to the terms page, as an asynchronous operation.
 */
using System.Threading.Tasks;

namespace IxnoVan.Navigation
{
    public interface ITermsNavigationStrategy
    {
        Task NavigateTermsPageAsync();
    }
}
