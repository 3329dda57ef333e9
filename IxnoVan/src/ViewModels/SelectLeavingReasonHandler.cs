/*
 * Lets the user choose a leaving reason through a single-item picker and writes the choice back to
 * the view model. The reason list is rebuilt from the localized reasons, with the current reason
 * preselected. The view model's selection is cleared before the picker opens and set again only if
 * the picker returns a selected item, so cancelling leaves no reason chosen.
 */
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN.Localizations;
using VALMELIN.Utilities;
using VALMELIN.Domain.Enums;

namespace IxnoVan.ViewModels
{
    public class SelectLeavingReasonHandler : ISelectLeavingReasonHandler
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;

        public SelectLeavingReasonHandler(ISinglePickerNavigationHandler singlePickerNavigationHandler)
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
        }

        public virtual async Task SelectLeavingReasonAsync(IScLeavingNotificationViewModel viewModel)
        {
            // Each entry's IndexValue is the enum value as an int, which lets the picked item be
            // cast back to LeavingReasonType below.
            viewModel.LeavingReasonList = LocalizationUtil.GetLeavingReasonList()
                .Select(e => new SimpleSelectableItemViewModel
                {
                    MainText = e.Item2,
                    IndexValue = (int)e.Item1,
                    IsSelected = (viewModel.SelectedLeavingReason.HasValue && ((int)e.Item1 == (int)viewModel.SelectedLeavingReason.Value))
                })
                .ToList();
            // Clearing happens before the picker awaits, so cancelling or returning nothing leaves
            // the reason, its text and the departure flag all reset.
            viewModel.SelectedLeavingReason = null;
            viewModel.LeavingReasonText = string.Empty;
            viewModel.IsDepartureReasonSelectable = false;

            var selectedSpecies = await _singlePickerNavigationHandler.LetUserPickSingleAsync(viewModel.LeavingReasonList, Localized.lblLeavingType);

            if (selectedSpecies != null && selectedSpecies.IsSelected)
            {
                viewModel.SelectedLeavingReason = (LeavingReasonType)selectedSpecies.IndexValue;
                viewModel.LeavingReasonText = GetLeavingReasonText(viewModel);

                // Departure reasons become selectable only for ToSlaughterhouse; every other
                // reason leaves the flag false.
                viewModel.IsDepartureReasonSelectable = viewModel.SelectedLeavingReason == LeavingReasonType.ToSlaughterhouse;
            }
        }

        /// <summary>
        /// Looks up the MainText whose IndexValue matches the selected reason. It returns an empty
        /// string for an empty list or no selection, and null if no entry matches.
        /// </summary>
        protected virtual string GetLeavingReasonText(IScLeavingNotificationViewModel viewModel)
        {
            if (viewModel.LeavingReasonList.Any())
            {
                if (viewModel.SelectedLeavingReason.HasValue)
                {
                    return viewModel.LeavingReasonList.Where(r => r.IndexValue == (int)viewModel.SelectedLeavingReason.Value)
                        .Select(s => s.MainText)
                        .FirstOrDefault();
                }
            }

            return string.Empty;
        }
    }
}
