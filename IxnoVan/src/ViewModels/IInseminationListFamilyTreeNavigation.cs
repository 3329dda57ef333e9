/*
 * Looks up the father for a given insemination list item, asynchronously.
 */
using IxnoVan.ItemViewModels;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IInseminationListFamilyTreeNavigation
    {
        Task LookupFatherAsync(InseminationListItemViewModel itemViewModel);
    }
}
