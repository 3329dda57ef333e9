/*
 * Asynchronously supplies selectable picker items, taking the currently selected ear tag as its
 * only input.
 */
using Taldara.Components.XamarinForms.ListPicker;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IDeceasedNotifGetPickersHandler
    {
        Task<IEnumerable<SimpleSelectableItemViewModel>> GetPickerItemsAsync(string currentSelectedEartag);
    }
}
