using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.Navigation;
using Xamarin.Forms;

namespace Taldara.Components.XamarinForms.ListPicker
{
    public static class ListPickerNavigationExtensions
    {
        ///<summary>
        /// This method will navigate to the list picker and wait for a response. When user selects the item(s), the item(s) are returned to the caller.
        ///</summary>
        public static async Task<TItem> LetUserPickSingleAsync<TItem>(this INamedNavigation navigator, string registeredName, IEnumerable<TItem> items, DataTemplate itemTemplate, string title = null, string confirmationText = null)
            where TItem : class, ISelectable
        {
            // SingleOrDefault gives null when nothing is selected and throws if the picker allowed
            // more than one selection.
            return (await LetUserPickAsync(navigator, registeredName, 1, 1, items, itemTemplate, title, confirmationText)).SingleOrDefault();
        }

        ///<summary>
        /// This method will navigate to the list picker and wait for a response. When user selects the item(s), the item(s) are returned to the caller.
        ///</summary>
        public static async Task<IEnumerable<TItem>> LetUserPickMultipleAsync<TItem>(this INamedNavigation navigator, string registeredName, IEnumerable<TItem> items, DataTemplate itemTemplate, string title = null, string confirmationText = null)
            where TItem : class, ISelectable
        {
            // At least one item must be picked; int.MaxValue leaves the upper bound open.
            return await LetUserPickAsync(navigator, registeredName, 1, int.MaxValue, items, itemTemplate, title, confirmationText);
        }

        ///<summary>
        /// This method will navigate to the list picker and wait for a response. When user selects the item(s), the item(s) are returned to the caller.
        ///</summary>
        public static async Task<IEnumerable<TItem>> LetUserPickAsync<TItem>(this INamedNavigation navigator, string registeredName, int minSelectionCount, int maxSelectionCount, IEnumerable<TItem> items, DataTemplate itemTemplate, string title = null, string confirmationText = null)
            where TItem : class, ISelectable
        {
            if (navigator == null)
            {
                // Thrown as InvalidOperationException rather than ArgumentNullException because
                // this is an extension method's receiver.
                throw new InvalidOperationException("Navigator is null.");
            }

            if (string.IsNullOrWhiteSpace(registeredName))
            {
                throw new ArgumentException("Registered name is empty.", nameof(registeredName));
            }

            // The picker screen receives this object as its parameter and marks selections on the
            // items in it, which are read back after it closes.
            var pickerData = new PickerData
            {
                MinSelectionCount = minSelectionCount,
                MaxSelectionCount = maxSelectionCount,
                Items = items.ToList(),
                ItemTemplate = itemTemplate,
                Title = title,
                ConfirmationText = confirmationText,
            };

            // Waits until the picker's task finishes or is cancelled; cancellation still returns
            // whatever items are marked selected.
            await navigator.GoWaitAsync(registeredName, pickerData);

            // Filters lazily, so selection state is read when the caller enumerates the result,
            // not at return.
            return pickerData.Items.Where(item => item != null && item.IsSelected).Cast<TItem>();
        }
    }
}
