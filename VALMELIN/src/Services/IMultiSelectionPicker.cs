/*
 * Lets the user choose several items from a list. It navigates to the shared list-picker page with
 * a multi-select cell template and a localized OK button label. Callers depend on the interface,
 * while MultiSelectionPicker wraps the navigation call and turns a null result into an empty
 * sequence.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ListPicker;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.CustomControls;
using VALMELIN.Navigation;

namespace VALMELIN.Services
{
    public interface IMultiSelectionPicker
    {
        /// <returns>the <see cref="SimpleSelectableItemViewModel"/> that user select from the
        /// <paramref name="pickerItems"/></returns>
        Task<IEnumerable<SimpleSelectableItemViewModel>> LetUserPickMultipleAsync(
            IEnumerable<SimpleSelectableItemViewModel> pickerItems, 
            string pickerTitle);
    }

    public class MultiSelectionPicker : IMultiSelectionPicker
    {
        private readonly INamedNavigation _navigation;

        public MultiSelectionPicker(INamedNavigation navigation)
        {
            _navigation = navigation
                          ?? throw new System.ArgumentNullException(nameof(navigation));
        }

        public virtual async Task<IEnumerable<SimpleSelectableItemViewModel>> LetUserPickMultipleAsync(
            IEnumerable<SimpleSelectableItemViewModel> pickerItems,
            string pickerTitle)
        {
            // A new DataTemplate is built on every call, and the page key always comes from
            // PageNames.ListPicker.
            IEnumerable<SimpleSelectableItemViewModel> selectedItem =
                await _navigation.LetUserPickMultipleAsync(
                    PageNames.ListPicker,
                    pickerItems,
                    new Xamarin.Forms.DataTemplate(typeof(MultiSelectViewCell)),
                    pickerTitle,
                    Localizations.Localized.btnOK);

            // A null from navigation becomes an empty sequence, so callers can enumerate the
            // result without a null check.
            return selectedItem
                   ?? System.Linq.Enumerable
                       .Empty<SimpleSelectableItemViewModel>();
        }
    }
}
