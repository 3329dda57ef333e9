using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ListPicker;

namespace IxnoVan
{
    /// <summary>
    /// Shows the list picker page registered under a name and hands the user's choice to a callback
    /// (null on cancel).
    /// </summary>
    public interface IListPickerNavigation
    {
        Task LetUserPickSingleAsync<TItem>(string registeredName, IEnumerable<TItem> items, object itemTemplate,
            string title = null, string confirmationText = null, Action<TItem> onConfirmedSelection = null)
            where TItem : class, ISelectable;

        Task LetUserPickMultipleAsync<TItem>(string registeredName, IEnumerable<TItem> items, object itemTemplate,
            string title = null, string confirmationText = null, Action<IEnumerable<TItem>> onConfirmedSelections = null)
            where TItem : class, ISelectable;
    }
}
