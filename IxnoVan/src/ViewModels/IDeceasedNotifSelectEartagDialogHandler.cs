/*
 * Offers two ways to pick an ear tag, starting from the current one: await the chosen tag as a
 * string, or pass a callback.
 */
using Taldara.Components.XamarinForms.ListPicker;
using System;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IDeceasedNotifSelectEartagDialogHandler
    {
        Task<string> SelectEarTagAsync(string currentSelectedEartag);
        /// <summary>
        /// Returns no tag and instead hands the selected item to the given callback task.
        /// </summary>
        Task SelectEarTagAsync(string currentSelectedEartag, Func<SimpleSelectableItemViewModel, Task> onSelectionCompletedTask);
    }
}
