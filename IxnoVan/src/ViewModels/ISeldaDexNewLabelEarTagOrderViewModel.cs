/*
 * Collects a label ear tag type and a non-nullable amount, with commands to choose the type and to
 * save the order.
 */
using IxnoVan.Domain.Enums;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface ISeldaDexNewLabelEarTagOrderViewModel
    {
        ICommand SelectLabelEarTagTypeCommand { get; }
        LabelEartagType SelectedLabelEarTagType { get; set; }
        int LabelEarTagTypeAmount { get; set; }
        ICommand SaveNewLabelEarTagOrderCommand { get; }
    }
}
