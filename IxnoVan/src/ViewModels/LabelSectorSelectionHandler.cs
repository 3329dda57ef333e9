/*
 * Lets the user pick one label sector from a list of sector entities and writes the choice back to
 * the view model. The picker items are built while the current selection is still set, so it
 * appears marked. The view model's id and text are then cleared before the picker opens, so a
 * cancelled pick leaves no sector selected.
 */
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Localizations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public class LabelSectorSelectionHandler : ILabelSectorSelectionHandler
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;
        public LabelSectorSelectionHandler(ISinglePickerNavigationHandler singlePickerNavigationHandler)
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler
                ?? throw new ArgumentNullException(nameof(singlePickerNavigationHandler));
        }

        public virtual async Task SelectLabelSectorAsync(IEnumerable<ISwineLabelSectorEntity> swineLabelSectorSelectionItems, ISwineArrivalNotificationViewModel viewModel)
        {
            // Built before the clearing below, so IsSelected still compares against the previous
            // SelectedLabelSectorId.
            IEnumerable<SimpleSelectableItemViewModel> pickers = GetPickers(swineLabelSectorSelectionItems, viewModel);

            // If the picker returns null or an item not marked selected, the view model stays with
            // a null id and empty text.
            viewModel.SelectedLabelSectorId = null;
            viewModel.SelectedLabelSectorText = string.Empty;

            SimpleSelectableItemViewModel selectedLabelSector = await _singlePickerNavigationHandler.LetUserPickSingleAsync(pickers, Localized.lblLabelSector);

            if (selectedLabelSector is not null && selectedLabelSector.IsSelected)
            {
                viewModel.SelectedLabelSectorId = selectedLabelSector.IndexValue;
                viewModel.SelectedLabelSectorText = selectedLabelSector.MainText;
            }
        }

        private static IEnumerable<SimpleSelectableItemViewModel> GetPickers(IEnumerable<ISwineLabelSectorEntity> swineLabelSectorSelectionItems, ISwineArrivalNotificationViewModel viewModel)
        {
            // ToList evaluates the projection now. Deferred evaluation would compute IsSelected
            // after the id was cleared, so no item would be marked. Example: with
            // SelectedLabelSectorId 3, only the entity with Key 3 gets IsSelected true.
            return swineLabelSectorSelectionItems.Select(swine => new SimpleSelectableItemViewModel()
            {
                IndexValue = swine.Key,
                MainText = swine.Name,
                IsSelected = viewModel.SelectedLabelSectorId == swine.Key
            }).ToList();
        }
    }
}
