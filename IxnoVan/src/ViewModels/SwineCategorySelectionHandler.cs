/*
 * Lets the user pick a swine category from the EnumPigCategory values and writes the choice into
 * the view model. Picker items mark the current category, since they are built before anything is
 * cleared. The view model's category is cleared only after the picker returns and is then set from
 * the returned item if it is marked selected.
 */
using Taldara.Components.XamarinForms.ListPicker;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.UsedForDatabase;
using IxnoVan.Localizations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public class SwineCategorySelectionHandler : ISwineCategorySelectionHandler
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        public SwineCategorySelectionHandler(ISinglePickerNavigationHandler singlePickerNavigationHandler)
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler
                ?? throw new ArgumentNullException(nameof(singlePickerNavigationHandler));
        }

        public virtual async Task OnSelectSwineCategoryAsync(ISwineArrivalNotificationViewModel viewModel)
        {
            // Built while SelectedSwineCategoryId still holds the previous choice, so that
            // category shows as selected.
            List<SimpleSelectableItemViewModel> pickers = GetPickers(viewModel);
            
            SimpleSelectableItemViewModel selectedSwineCategory = await _singlePickerNavigationHandler.LetUserPickSingleAsync(pickers, Localized.lblSwineCategory);
            // Cleared after the picker returns, so a null or unselected result leaves no category
            // set.
            viewModel.SelectedSwineCategoryId = null;
            viewModel.SelectedSwineCategoryText = string.Empty;
            if (selectedSwineCategory != null && selectedSwineCategory.IsSelected)
            {
                viewModel.SelectedSwineCategoryId = selectedSwineCategory.IndexValue;
                viewModel.SelectedSwineCategoryText = selectedSwineCategory.MainText;
            }
        }

        private static List<SimpleSelectableItemViewModel> GetPickers(ISwineArrivalNotificationViewModel viewModel)
        {
            // One item per value returned by Enum.GetValues, in the order it returns them, using
            // the numeric value as IndexValue and GetDisplayValue as the text.
            return (from swineCategory in Enum.GetValues(typeof(EnumPigCategory)).Cast<EnumPigCategory>()
                    let swineCategoryName = swineCategory.GetDisplayValue()
                    let swineCategoryValue = (int)swineCategory
                    select new SimpleSelectableItemViewModel()
                    {
                        IndexValue = swineCategoryValue,
                        MainText = swineCategoryName,
                        IsSelected = viewModel.SelectedSwineCategoryId.HasValue && viewModel.SelectedSwineCategoryId == swineCategoryValue
                    }).ToList();
        }
    }
}
