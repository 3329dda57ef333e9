/*
 * Collects an ear tag type and an optional amount, each with info text, plus commands to select
 * the type and to save.
 */
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IOrderCattleEarTagsViewModel
    {
        string EarTagType { get; set; }
        ICommand SelectEarTagTypeCommand { get; }
        string EarTagTypeInfo { get; set; }
        int? EarTagTypeAmount { get; set; }
        string EarTagTypeAmountInfo { get; set; }
        ICommand SaveCommand { get; }
    }
}
