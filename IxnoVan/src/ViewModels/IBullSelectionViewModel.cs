/*
 * Combines seed info and breeding bull data with a selection flag for use in lists.
 */
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IBullSelectionViewModel : ISeedInfo, IBreedingBull
    {
        bool IsSelected { get; set; }
    }
}
