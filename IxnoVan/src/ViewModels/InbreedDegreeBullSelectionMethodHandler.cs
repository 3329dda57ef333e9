/*
 * Lets the user choose how the insemination bull is identified. Every InBreedingDegreeInfoBullType
 * value becomes a picker item, with the view model's current BullType marked as selected. The list
 * is shown through the single-picker handler, and the result is written back to the view model.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Enums;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    public class InbreedDegreeBullSelectionMethodHandler : IInbreedDegreeBullSelectionMethodHandler
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;

        public InbreedDegreeBullSelectionMethodHandler(ISinglePickerNavigationHandler singlePickerNavigationHandler)
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
        }

        public virtual async Task OnSelectInseminationBullMethodAsync(IInbreedingDegreeViewModel viewModel)
        {
            SimpleSelectableItemViewModel item = await _singlePickerNavigationHandler.LetUserPickSingleAsync(
                CreateSimpleSelectableItemViewModels(viewModel),
                Localized.titleInbreedingDegree);
            this.OnSelectedMethod(viewModel, item);
        }

        protected virtual void OnSelectedMethod(IInbreedingDegreeViewModel viewModel, SimpleSelectableItemViewModel selected)
        {
            if (selected != null)
            {
                // IndexValue holds the enum's int value, as set by
                // ToSimpleSelectableItemViewModels, so the cast restores the chosen member. A new
                // choice also clears the bull ear tag and any earlier lookup result, so no stale
                // result stays on screen.
                viewModel.SelectedInseminationBullMethod.BullType = (InBreedingDegreeInfoBullType)selected.IndexValue;
                viewModel.BullEarTagNumber.DefaultValues();
                viewModel.InbreedingInfo.DefaultValues();
            }
            else
            {
                // A null pick leaves the ear tag and lookup result as they were and switches to
                // ManualEntry.
                viewModel.SelectedInseminationBullMethod.BullType = InBreedingDegreeInfoBullType.ManualEntry;
            }
        }

        protected virtual IEnumerable<SimpleSelectableItemViewModel> CreateSimpleSelectableItemViewModels(IInbreedingDegreeViewModel viewModel)
        {
            // GetEnumValues returns an array whose runtime type is the enum's own array type, so
            // this cast succeeds and the list contains every member of the enum.
            return ((InBreedingDegreeInfoBullType[])typeof(InBreedingDegreeInfoBullType).GetEnumValues())
                .ToSimpleSelectableItemViewModels(viewModel.SelectedInseminationBullMethod.BullType);
        }
    }
}
