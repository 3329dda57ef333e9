/*
 * Creates a bull selection view model from one seed info entry.
 */
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IBullSelectionViewModelFactory
    {
        IBullSelectionViewModel CreateViewModel(ISeedInfo seedInfo);
    }
}
