/*
 * Creates selectable items, either without arguments or from an animal plus the currently selected
 * ear tag.
 */
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface ISimpleSelectableItemViewModelFactory
    {
        SimpleSelectableItemViewModel Create();
        SimpleSelectableItemViewModel Create(AnimalData anm, string selectedEarTagNumber);
    }
}
