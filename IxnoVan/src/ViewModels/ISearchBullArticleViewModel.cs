/*
 * Read-only state for a bull article search page: a busy flag, a URL, a back icon and a cancel
 * command.
 */
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface ISearchBullArticleViewModel
    {
        bool IsBusy { get; }
        string BullArticlesUrl { get; }
        string NavigateBackIcon { get; }
        ICommand CancelSearchCommand { get; }
    }
}
