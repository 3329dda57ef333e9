/*
 * Backs a cattle list screen: sorting with a caption, refresh state, selection, keyword filtering,
 * configuration and an empty-list message.
 */
using IxnoVan.ItemViewModels;
using System.Collections.Generic;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface IHashCattleListViewModel
    {
        ICommand SortCommand { get; }
        string SortCaption { get; set; }
        ICommand RefreshListCommand { get; }
        bool IsRefreshingList { get; set; }
        /// <summary>
        /// Replaced as a whole through the setter; a plain IList raises no change events of its
        /// own.
        /// </summary>
        IList<IHashCattleListItemViewModel> CattleList { get; set; }
        IHashCattleListItemViewModel SelectedCattle { get; set; }
        ICommand SelectCattleCommand { get; }
        string EmptyListMessage { get; set; }
        /// <summary>
        /// Read-only here, unlike IsRefreshingList, which can be set.
        /// </summary>
        bool IsListLoading { get; }
        ICommand ListConfigurationCommand { get; }
        ICommand FilterListCommand { get; }
        string FilterListKeyword { get; set; }
        bool AvailableFunctionality { get; set; }
    }
}
