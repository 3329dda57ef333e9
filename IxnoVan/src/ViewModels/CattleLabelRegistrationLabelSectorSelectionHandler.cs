/*
 * Turns the view model's label sectors into picker entries keyed by sector Key and waits for the
 * single picker's result. The entry whose key equals SelectedLabelSectorId is ticked. A null
 * result or an unticked entry leaves the view model unchanged. Otherwise both the id and the
 * display text are written together, so they always describe the same sector.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Opens a single-choice picker over the cattle label sectors and writes the choice back to the
    /// view model, as <see cref="LabelSectorSelectionHandler"/> does for swine.
    /// </summary>
    public class CattleLabelRegistrationLabelSectorSelectionHandler : ICattleLabelRegistrationLabelSectorSelectionHandler
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;

        public CattleLabelRegistrationLabelSectorSelectionHandler(ISinglePickerNavigationHandler singlePickerNavigationHandler)
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler ?? throw new ArgumentNullException(nameof(singlePickerNavigationHandler));
        }

        public virtual async Task SelectLabelSectorAsync(ICattleLabelRegistrationViewModel viewModel)
        {
            // Comparing the nullable id with a key gives false when nothing is selected, so then
            // no entry starts ticked.
            var pickers = viewModel.CattleLabelSectors.Select(sector => new Taldara.Components.XamarinForms.ListPicker.SimpleSelectableItemViewModel
            {
                IndexValue = sector.Key,
                MainText = sector.Name,
                IsSelected = viewModel.SelectedLabelSectorId == sector.Key
            }).ToList();

            var selected = await _singlePickerNavigationHandler.LetUserPickSingleAsync(pickers, Localized.lblLabelSector);

            if (selected is not null && selected.IsSelected)
            {
                // The id is written before the text, so anything reacting to the id may still see
                // the old text.
                viewModel.SelectedLabelSectorId = selected.IndexValue;
                viewModel.SelectedLabelSectorText = selected.MainText;
            }
        }
    }
}
