/*
 * A picker item type that adds nothing to ListPickerItemBase.
 */
using Taldara.Components.XamarinForms.ViewModel;

namespace IxnoVan.Models
{
    public class SingleSelectItem : ListPickerItemBase
    {
    }
}
