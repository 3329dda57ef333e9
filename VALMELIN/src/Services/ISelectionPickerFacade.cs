/*
 * Combines the single and multi selection pickers behind one interface, so a consumer needs only
 * one dependency. SelectionPickerFacade holds one implementation of each and forwards each call
 * unchanged. It returns the inner task directly without awaiting it, so results and exceptions
 * come straight from the wrapped picker.
 */
using Taldara.Components.XamarinForms.Navigation;

namespace VALMELIN.Services
{
    /// <summary>
    /// Declares no members of its own; it only unites the two picker contracts.
    /// </summary>
    public interface ISelectionPickerFacade
        : IMultiSelectionPicker,
          ISingleSelectionPicker
    {
        
    }

    public class SelectionPickerFacade : ISelectionPickerFacade
    {
        private readonly IMultiSelectionPicker _multiSelectionPicker;
        private readonly ISingleSelectionPicker _singleSelectionPicker;

        public SelectionPickerFacade(
            IMultiSelectionPicker multiSelectionPicker,
            ISingleSelectionPicker singleSelectionPicker)
        {
            // Both collaborators are required, and a null for either throws at construction rather
            // than at the first pick.
            _multiSelectionPicker = multiSelectionPicker
                                    ?? throw new System.ArgumentNullException(
                                        nameof(multiSelectionPicker));
            _singleSelectionPicker = singleSelectionPicker
                                      ?? throw new System.ArgumentNullException(
                                        nameof(singleSelectionPicker));
        }

        public virtual System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Taldara.Components.XamarinForms.ListPicker.SimpleSelectableItemViewModel>>
            LetUserPickMultipleAsync(
                System.Collections.Generic.IEnumerable<Taldara.Components.XamarinForms.ListPicker.SimpleSelectableItemViewModel>
                    pickerItems,
                string pickerTitle)
        {
            return _multiSelectionPicker.LetUserPickMultipleAsync(
                pickerItems,
                pickerTitle);
        }

        /// <summary>
        /// pickerTitle has no default here, unlike in ISingleSelectionPicker. A call made through
        /// the class type must pass a title, while a call made through the interface may still omit
        /// it.
        /// </summary>
        public virtual System.Threading.Tasks.Task<Taldara.Components.XamarinForms.ListPicker.SimpleSelectableItemViewModel>
            LetUserPickSingleAsync(
                System.Collections.Generic.ICollection<Taldara.Components.XamarinForms.ListPicker.SimpleSelectableItemViewModel>
                    pickerItems,
                string pickerTitle)
        {
            return _singleSelectionPicker.LetUserPickSingleAsync(
                pickerItems,
                pickerTitle);
        }
    }
}
