/*
 * Lets the user choose one item by navigating to the shared list-picker page with a cell template
 * that shows detail, and returns the item the navigation call yields. SingleSelectionPickerFactory
 * returns the picker set through SetSingleSelectionPicker when there is one. Otherwise it returns
 * a new SingleSelectionPicker for the given navigator.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.CustomControls;
using VALMELIN.Navigation;

namespace VALMELIN.Services {
    public interface ISingleSelectionPicker {

        Task<SimpleSelectableItemViewModel> LetUserPickSingleAsync(
            ICollection<SimpleSelectableItemViewModel> pickerItems,
            string pickerTitle = null);
    }

    [ExcludeFromCodeCoverage]
    public class SingleSelectionPicker : ISingleSelectionPicker {
        public SingleSelectionPicker(INamedNavigation navigator) {
            Navigator = navigator;
        }

        public INamedNavigation Navigator { get; }

        public virtual async Task<SimpleSelectableItemViewModel> LetUserPickSingleAsync(
            ICollection<SimpleSelectableItemViewModel> pickerItems,
            string pickerTitle)
        {
            var cellTemplate = new Xamarin.Forms.DataTemplate(typeof(SingleSelectWithDetailViewCell));

            // The last argument is null, so no button label is passed, unlike the multi-selection
            // picker, which passes the localized OK text.
            return await Navigator.LetUserPickSingleAsync(
                PageNames.ListPicker,
                pickerItems,
                cellTemplate,
                pickerTitle,
                null);
        }
    }

    internal static class SingleSelectionPickerFactory {
        private static ISingleSelectionPicker _singleSelectionPicker;

        internal static ISingleSelectionPicker CreateSingleSelectionPicker(INamedNavigation navigator) {
            // When an override is set, the navigator argument is ignored and the same instance
            // comes back on every call. Otherwise each call builds a new picker.
            return _singleSelectionPicker ?? new SingleSelectionPicker(navigator);
        }

        /// <summary>
        /// Passing null clears the override, so later calls create new pickers again.
        /// </summary>
        internal static void SetSingleSelectionPicker(ISingleSelectionPicker picker) {
            _singleSelectionPicker = picker;
        }
    }
}
