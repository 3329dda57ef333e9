/*
 * A selectable list row that also carries an optional exit reason for one leaving animal.
 */
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Domain.Enums;

namespace IxnoVan.ViewModels
{
    public class LeavingNotificationSelectionItemViewModel : SimpleSelectableItemViewModel
    {
        public virtual ExitReason? ExitReason { get; set; }
    }
}
