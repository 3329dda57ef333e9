/*
 * Extends race selection with a recently used list, a fixed group of common races, and extended
 * races and colours loaded through domain managers. SelectRaceAsync gathers up to five last used
 * races and the full race list, then navigates to the race selection page with both. Colours are
 * picked in place through the single picker and written to SelectedColor and SelectedColorName.
 * The race list puts the common races first, followed by the remaining enum races and the extended
 * races, merged and sorted by display text. PersistSelectionAsync saves the current race through
 * the same used-race manager that supplies the recently used list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Managers;
using IxnoVan.Utilities;
using VALMELIN.AnimalTracing;
using VALMELIN.Localizations;
using VALMELIN.Utilities;
using CattleRace = VALMELIN.AnimalTracing.CattleRace;
using LocalizationUtil = VALMELIN.Utilities.LocalizationUtil;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Race selection which caches previous selection
    /// </summary>
    public class CachedRaceSelection : RaceSelection
    {
        private readonly INavigationExt _navigator;
        /// <summary>
        /// The same picker is also handed to the base class; this copy serves the colour picker
        /// here.
        /// </summary>
        private readonly ISinglePickerNavigationHandler _singleSelectionPicker;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IUsedCachedRaceManager _usedCachedRaces;
        private readonly IGetExtendedRaceManager _getExtendedRaceManager;
        private readonly IGetExtendedRaceColorManager _getExtendedRaceColorManager;

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        /// <param name="singleSelectionPicker">Picker to use.</param>
        /// <param name="taskHandler">Handles domain manager task execution.</param>
        public CachedRaceSelection(INavigationExt navigator, ISinglePickerNavigationHandler singleSelectionPicker, IDomainTaskHandler taskHandler, IUsedCachedRaceManager usedCachedRaces, IGetExtendedRaceManager getExtendedRaceManager, IGetExtendedRaceColorManager getExtendedRaceColorManager) : base(singleSelectionPicker)
        {
            _navigator = navigator;
            _singleSelectionPicker = singleSelectionPicker;
            _taskHandler = taskHandler;
            _usedCachedRaces = usedCachedRaces;
            _getExtendedRaceManager = getExtendedRaceManager;
            _getExtendedRaceColorManager = getExtendedRaceColorManager;
        }

        /// <summary>
        /// Shows race selection dialog box.
        /// </summary>
        public override async Task SelectRaceAsync()
        {
            // A null result from the cache becomes an empty list, so the page always receives a
            // collection. Recent items get a translated name but are never marked selected.
            IEnumerable<SimpleSelectableItemViewModel> lastUsedItemList = (await _usedCachedRaces.GetLastUsedRacesAsync(5))?.Select(r => new SimpleSelectableItemViewModel { MainText = LocalizationUtil.GetRaceTranslation((CattleRace)r), IndexValue = (int)r }) ?? new List<SimpleSelectableItemViewModel>();
            var itemViewModels = (await GetRaceListAsync())?.ToList() ?? new List<SimpleSelectableItemViewModel>();

            // The race is chosen on the navigated page; this method does not set Selected itself.
            await _navigator.GoToAsync("Page-RaceSelection", new RaceSelectionNavParam(lastUsedItemList, itemViewModels));
        }

        /// <summary>
        /// Gets collection to show for race pick.
        /// </summary>
        /// <returns>Collection to show for race pick.</returns>
        protected virtual async Task<IEnumerable<SimpleSelectableItemViewModel>> GetRaceListAsync()
        {
            // The resulting order is the seven common races in their fixed order, then the
            // remaining enum races and the extended races sorted together by MainText.
            List<SimpleSelectableItemViewModel> itemViewModels = new List<SimpleSelectableItemViewModel>();

            var topCommonRaceList = GetTopCommonLocalizedRaceList()?.ToList() ?? new List<Tuple<CattleRace, string>>();
            itemViewModels.AddRange(GetTopCommonLocalizedRaceViewModels(topCommonRaceList));

            var combinedViewModels = new List<SimpleSelectableItemViewModel>();

            // Common races are removed here so that they do not appear twice in the list.
            var localizedRaceList = GetLocalizedRaceList(topCommonRaceList);
            var localizedRaceViewModels = GetLocalizedRaceViewModels(localizedRaceList);
            combinedViewModels.AddRange(localizedRaceViewModels);

            var extendedRaceViewModels = await GetExtendedRacesViewModelsAsync();
            combinedViewModels.AddRange(extendedRaceViewModels);

            itemViewModels.AddRange(combinedViewModels.OrderBy(o => o.MainText));

            return itemViewModels;
        }

        /// <summary>
        /// Pairs every CattleRace value with its translation and drops pairs already in the common
        /// list. Contains relies on Tuple value equality, so a pair is excluded only when both the
        /// race and its translated text match.
        /// </summary>
        protected virtual IEnumerable<Tuple<CattleRace, string>> GetLocalizedRaceList(IEnumerable<Tuple<CattleRace, string>> topCommonRaceList)
        {
            var lstRaces = Enum.GetValues(typeof(CattleRace)).Cast<CattleRace>().Select(race => { return new Tuple<CattleRace, string>(race, LocalizationUtil.GetRaceTranslation(race)); }).ToList();
            var newList = new List<Tuple<CattleRace, string>>();
            newList.AddRange(lstRaces.Where((Tuple<CattleRace, string> r) => !topCommonRaceList.Contains(r)).OrderBy(o => o.Item2));
            return newList;
        }

        /// <summary>
        /// An entry is marked selected when its numeric value equals that of the current Selected
        /// race.
        /// </summary>
        protected virtual IEnumerable<SimpleSelectableItemViewModel> GetLocalizedRaceViewModels(IEnumerable<Tuple<CattleRace, string>> races)
        {
            // Undefiniert is never offered as a choice in the alphabetic part of the list.
            return races.Where(r => r.Item1 != CattleRace.Undefiniert).Select(tuple => new SimpleSelectableItemViewModel { MainText = tuple.Item2, IndexValue = (int)tuple.Item1, IsSelected = Selected != null && (int)Selected.Value == (int)tuple.Item1 }).ToList();
        }

        protected virtual IEnumerable<Tuple<CattleRace, string>> GetTopCommonLocalizedRaceList()
        {
            // These seven tuples use the same translation call as GetLocalizedRaceList, which
            // keeps them equal to the pairs built there so that exclusion matches them.
            return new List<Tuple<CattleRace, string>> { new Tuple<CattleRace, string>(CattleRace.Simmental, LocalizationUtil.GetRaceTranslation(CattleRace.Simmental)), new Tuple<CattleRace, string>(CattleRace.Charolais, LocalizationUtil.GetRaceTranslation(CattleRace.Charolais)), new Tuple<CattleRace, string>(CattleRace.Limousin, LocalizationUtil.GetRaceTranslation(CattleRace.Limousin)), new Tuple<CattleRace, string>(CattleRace.SwissFleckvieh, LocalizationUtil.GetRaceTranslation(CattleRace.SwissFleckvieh)), new Tuple<CattleRace, string>(CattleRace.Holstein, LocalizationUtil.GetRaceTranslation(CattleRace.Holstein)), new Tuple<CattleRace, string>(CattleRace.RedHolstein, LocalizationUtil.GetRaceTranslation(CattleRace.RedHolstein)), new Tuple<CattleRace, string>(CattleRace.Braunvieh, LocalizationUtil.GetRaceTranslation(CattleRace.Braunvieh)) };
        }

        protected virtual IEnumerable<SimpleSelectableItemViewModel> GetTopCommonLocalizedRaceViewModels(IEnumerable<Tuple<CattleRace, string>> topCommonRaceList)
        {
            return topCommonRaceList.Select(tuple => new SimpleSelectableItemViewModel { MainText = tuple.Item2, IndexValue = (int)tuple.Item1, IsSelected = Selected != null && (int)Selected.Value == (int)tuple.Item1 }).ToList();
        }

        protected virtual async Task<IEnumerable<SimpleSelectableItemViewModel>> GetExtendedRacesViewModelsAsync()
        {
            // Both text arguments passed to the task handler are empty strings.
            var enumerable = await _taskHandler.RunSafeAsync(_getExtendedRaceManager.ExecAsync(), string.Empty, string.Empty);
            List<SimpleSelectableItemViewModel> itemViewModels = new List<SimpleSelectableItemViewModel>();
            // Extended races show the Name supplied by the manager. Selection is matched by
            // comparing Selected directly with each race's Value.
            itemViewModels.AddRange(enumerable.Select(race => new SimpleSelectableItemViewModel { MainText = race.Name, IndexValue = (int)race.Value, IsSelected = Selected != null && Selected == race.Value }));
            return itemViewModels;
        }

        /// <summary>
        /// Shows race color selection dialog box.
        /// </summary>
        public override async Task SelectRaceColorAsync()
        {
            // Starts from the colours of the selected race, which is an empty list when no race is
            // chosen. Extended colours may then be appended in place.
            List<SimpleSelectableItemViewModel> itemViewModels = GetRaceColors()?.ToList() ?? new List<SimpleSelectableItemViewModel>();
            await ExtendRaceColorViewModelsAsync(itemViewModels);

            SimpleSelectableItemViewModel selectionItemViewModel = await _singleSelectionPicker.LetUserPickSingleAsync(itemViewModels.ToList(), Localized.titleRaceColorPickerHead);
            // Cancelling, or returning an item that is not selected, clears both the colour and
            // its name instead of keeping the previous choice.
            if (selectionItemViewModel != null && selectionItemViewModel.IsSelected)
            {
                SelectedColor = (CattleRaceColor)selectionItemViewModel.IndexValue;
                SelectedColorName = selectionItemViewModel.MainText;
            }
            else
            {
                SelectedColor = null;
                SelectedColorName = String.Empty;
            }
        }

        /// <summary>
        /// Gets race colors to display for selected race.
        /// </summary>
        /// <returns>Race colors to display for selected race.</returns>
        protected override IEnumerable<SimpleSelectableItemViewModel> GetRaceColors()
        {
            // Without a race there are no colours to offer.
            if (!Selected.HasValue)
            {
                return new List<SimpleSelectableItemViewModel>();
            }
            // Colours come from the app's own LocalizationUtil rather than the imported one. The
            // current colour is marked selected.
            return IxnoVan.Utilities.LocalizationUtil.GetRaceColorList(Selected.Value).Select(tuple => new SimpleSelectableItemViewModel { MainText = tuple.Item2, IndexValue = (int)tuple.Item1, IsSelected = SelectedColor != null && SelectedColor == tuple.Item1 }).ToList();
        }

        /// <summary>
        /// Appends extended colours to the given list only when the selected race is Kreuzung. For
        /// any other race, or none, the list is left unchanged.
        /// </summary>
        protected virtual async Task ExtendRaceColorViewModelsAsync(List<SimpleSelectableItemViewModel> viewModels)
        {
            //only for extended purposes branded
            if (Selected != IxnoVan.Domain.Enums.CattleRace.Kreuzung) return;

            var enumerable = await _taskHandler.RunSafeAsync(_getExtendedRaceColorManager.ExecAsync(), string.Empty, string.Empty);
            viewModels.AddRange(enumerable.Select(extendedColor => new SimpleSelectableItemViewModel { MainText = extendedColor.Name, IndexValue = (int)extendedColor.Value, IsSelected = SelectedColor != null && SelectedColor == extendedColor.Value }));
        }

        /// <summary>
        /// Execute optional persistence of current selection when user ok'ed selection dialog.
        /// </summary>
        /// <returns>Task.</returns>
        public override async Task PersistSelectionAsync()
        {
            // Nothing is saved when no race is selected.
            if (Selected != null)
            {
                await _usedCachedRaces.SaveSelectedRaceAsync(Selected.Value);
            }
        }
    }

}
