/*
 * Builds the animal picker for label registration from the view model's chosen sector and its
 * current selection. Without a sector id it does nothing, and a null query result also stops
 * before navigation. Each returned animal becomes an item keyed by its Id, with the ear tag as
 * main text and the name as detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.Interfaces;
using IxnoVan.ItemViewModels;
using IxnoVan.Localizations;
using IxnoVan.Navigation;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Loads the animals that can be registered in the chosen label sector and opens them on the
    /// search multi-selection page; the page sends the chosen ear tag numbers back by message.
    /// </summary>
    public class CattleLabelRegistrationCattleSelectionHandler : ICattleLabelRegistrationCattleSelectionHandler
    {
        private readonly INavigationExt _navigator;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ICattleLabelRegistrationCattleListQueryManager _cattleListQueryManager;

        public CattleLabelRegistrationCattleSelectionHandler(INavigationExt navigator, IDomainTaskHandler taskHandler,
            ICattleLabelRegistrationCattleListQueryManager cattleListQueryManager)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _cattleListQueryManager = cattleListQueryManager ?? throw new ArgumentNullException(nameof(cattleListQueryManager));
        }

        public virtual async Task SelectCattleAsync(ICattleLabelRegistrationViewModel viewModel)
        {
            if (!viewModel.SelectedLabelSectorId.HasValue)
                return;

            var cattle = await _taskHandler.RunSafeAsync(_cattleListQueryManager.GetCattleListAsync(viewModel.SelectedLabelSectorId.Value),
                Localized.titleCattleLabelRegistration);
            if (cattle == null)
                return;

            // Ear tags are compared as exact strings, so a tag differing only in case or spacing
            // does not count as chosen.
            var selectedEarTagNumbers = viewModel.SelectedCattleList.Select(x => x.EarTagNumber).ToList();
            // A missing name becomes an empty detail line. ToList hands the page fixed instances
            // whose IsSelected it can change.
            IEnumerable<ISearchMultiSelectableItemViewModel> items = cattle.Select(x => new SearchMultiSelectableItemViewModel
            {
                IndexValue = x.Id,
                MainText = x.EartagNumber,
                DetailText = x.Name ?? string.Empty,
                IsSelected = selectedEarTagNumbers.Contains(x.EartagNumber)
            }).ToList();

            // This method does not update the view model's list itself.
            await _navigator.GoToAsync("Page-SearchMultiSelection", new NavParam<IEnumerable<ISearchMultiSelectableItemViewModel>>(items));
        }
    }
}
