/*
 * Keeps a chosen cattle race and a chosen race colour, each with its display name, and fills them
 * by handing a list of selectable items to a single-pick navigation handler. Race items come from
 * one localization list, and colour items from a second list that depends on the selected race.
 * Any change of race, whether picked or set by RequestSelection, clears the colour. The colour
 * list is therefore empty until a race is chosen, so the race must be picked before the colour.
 */
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Utilities;
using VALMELIN.Localizations;
using CattleRace = IxnoVan.Domain.Enums.CattleRace;

namespace IxnoVan.ViewModels
{
    public class RaceSelection : IRaceSelection
    {
        private readonly ISinglePickerNavigationHandler _singlePickerNavigationHandler;

        public virtual string SelectedName { get; protected set; } = string.Empty;
        public virtual string SelectedColorName { get; set; } = string.Empty;

        public RaceSelection(ISinglePickerNavigationHandler singlePickerNavigationHandler)
        {
            _singlePickerNavigationHandler = singlePickerNavigationHandler;
        }

        public virtual CattleRace? Selected { get; protected set; }
        public virtual bool IsValidRace => Selected.HasValue;

        public virtual CattleRaceColor? SelectedColor { get; set; }
        public virtual bool IsValidRaceColor => SelectedColor.HasValue;

        public virtual async Task SelectRaceAsync()
        {
            // A null result from the picker clears the race and its name instead of keeping the
            // previous choice.
            var selectedItem = await _singlePickerNavigationHandler.LetUserPickSingleAsync(GetRaceList().ToList(), Localized.titleRacePickerHead);
            if (selectedItem != null)
            {
                // IndexValue holds the enum's int value as set in GetRaceList, so the cast
                // restores the same race.
                Selected = (CattleRace)selectedItem.IndexValue;
                SelectedName = selectedItem.MainText;
            }
            else
            {
                Selected = null;
                SelectedName = string.Empty;
            }

            // The colour is cleared on every outcome because the valid colours depend on the race.
            SelectedColor = null;
            SelectedColorName = string.Empty;

        }

        protected virtual IEnumerable<SimpleSelectableItemViewModel> GetRaceList()
        {
            // When Selected is null, no item matches, so no race is marked in the picker.
            return LocalizationUtil.GetRaceList().Select(e => new SimpleSelectableItemViewModel
            {
                MainText = e.Item2,
                IndexValue = (int)e.Item1,
                IsSelected = Selected == (CattleRace)e.Item1
            }).ToList();
        }

        public virtual async Task SelectRaceColorAsync()
        {
            // With no race selected, GetRaceColors returns an empty list and the picker receives
            // no items.
            var selectedItem = await _singlePickerNavigationHandler.LetUserPickSingleAsync(GetRaceColors().ToList(), Localized.titleRaceColorPickerHead);
            if (selectedItem != null)
            {
                SelectedColor = (CattleRaceColor)selectedItem.IndexValue;
                SelectedColorName = selectedItem.MainText;
            }
            else
            {
                SelectedColor = null;
                SelectedColorName = string.Empty;
            }
        }

        /// <summary>
        /// Sets the race without showing the picker and, like SelectRaceAsync, clears the colour.
        /// </summary>
        public virtual void RequestSelection(CattleRace selectedRace, string selectedName)
        {
            Selected = selectedRace;
            SelectedName = selectedName;

            SelectedColor = null;
            SelectedColorName = string.Empty;
        }

        public virtual async Task PersistSelectionAsync()
        {
            await Task.CompletedTask;
        }

        protected virtual IEnumerable<SimpleSelectableItemViewModel> GetRaceColors()
        {
            if (!Selected.HasValue) return new List<SimpleSelectableItemViewModel>();
            // Colours come from IxnoVan.Utilities.LocalizationUtil, not the VALMELIN.Utilities one
            // used for races, keyed on the current race.
            return IxnoVan.Utilities.LocalizationUtil.GetRaceColorList(Selected.Value).Select(e => new SimpleSelectableItemViewModel
            {
                MainText = e.Item2,
                IndexValue = (int)e.Item1,
                IsSelected = SelectedColor == e.Item1
            }).ToList();
        }
    }
}
