/*
 * Creates picker rows for animals. The ear tag becomes the main text and the name becomes the
 * detail text, or empty when the name is null or empty. A row is selected only when its ear tag
 * exactly equals the one passed in.
 */
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public class SimpleSelectableItemViewModelFactory : ISimpleSelectableItemViewModelFactory
    {
        public SimpleSelectableItemViewModelFactory()
        {
        }

        public virtual SimpleSelectableItemViewModel Create()
        {
            return new SimpleSelectableItemViewModel();
        }

        public virtual SimpleSelectableItemViewModel Create(AnimalData anm, string selectedEarTagNumber)
        {
            return new SimpleSelectableItemViewModel
            {
                MainText = anm.EarTagNumber,
                IsSelected = selectedEarTagNumber == anm.EarTagNumber,
                DetailText = string.IsNullOrEmpty(anm.Name) ? string.Empty : anm.Name
            };
        }
    }
}
