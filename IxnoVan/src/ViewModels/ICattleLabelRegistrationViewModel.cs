/*
 * Label registration form: a label sector chosen by nullable id from the available sectors and
 * shown as text, the selected cattle, and a register command. The two selection handlers take this
 * view model as an argument, and its sector and cattle properties are settable.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.ItemViewModels;
using System.Collections.Generic;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface ICattleLabelRegistrationViewModel
    {
        ICommand SelectLabelSectorCommand { get; }
        int? SelectedLabelSectorId { get; set; }
        IEnumerable<ICattleLabelSectorEntity> CattleLabelSectors { get; set; }
        string SelectedLabelSectorText { get; set; }
        ICommand SelectCattleCommand { get; }
        IEnumerable<ISelectedCattleLabelLeavingItemViewModel> SelectedCattleList { get; set; }
        ICommand RegisterLabelCommand { get; }
    }
}
