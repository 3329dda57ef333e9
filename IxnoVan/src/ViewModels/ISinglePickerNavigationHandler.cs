/*
 * Presents the given items under a title and asynchronously returns a single picked item.
 */
using Taldara.Components.XamarinForms.ListPicker;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISinglePickerNavigationHandler
    {
        Task<SimpleSelectableItemViewModel> LetUserPickSingleAsync(IEnumerable<SimpleSelectableItemViewModel> pickers, string title);
    }
}
