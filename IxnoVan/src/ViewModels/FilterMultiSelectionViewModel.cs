/*
 * Backs a page for picking several items from a list that can be filtered by text. InitializeAsync
 * loads the items, the title and the completion callback from the first navigation parameter.
 * FilterSearchAsync and the clear command re-raise SelectableList, which is rebuilt from
 * FilterText on every read. SelectItemAsync toggles an item's selection. The filter-list command
 * hands every selected item, including items hidden by the filter, to the callback and then
 * navigates back. IsBusyFiltering gates both commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Navigation;

namespace IxnoVan.ViewModels
{
    public class FilterMultiSelectionViewModel : ScViewModelBase, IFilterSelectionViewModel, IInitializableAsync<FilterMultiSelectionNavParam>, IFilterSearcher, IFilterSearchStatus, IFilterListItemSelection
    {
        private readonly INavigationExt _navigator;
        private readonly IDialog _dialog;

        private AsyncCommand _clearFilterCommand;
        private AsyncCommand _filterListCommand;
        private string _filterText;
        /// <summary>
        /// The default callback does nothing, so confirming before InitializeAsync has run does not
        /// fail on a null delegate.
        /// </summary>
        protected virtual Func<IEnumerable<SimpleSelectableItemViewModel>, Task> OnMultiSelectionCompletedTask { get; set; } =
            _ => Task.CompletedTask;
        /// <summary>
        /// Starts as an empty list, so SelectableList and GetSelectedItems work before
        /// InitializeAsync has run.
        /// </summary>
        protected virtual FilterSelectableList FilterSelectableList { get; set; } = new FilterSelectableList(Enumerable.Empty<SimpleSelectableItemViewModel>());
        private string _title;
        private bool _autoSelectionFunctionAvailable;

        public virtual string CleanIcon { get; set; } = "\uF12D";

        public virtual string FilterIcon { get; set; } = "\uF164";

        public FilterMultiSelectionViewModel(INavigationExt navigator, IDialog dialog)
        {
            _navigator = navigator;
            _dialog = dialog;
        }

        /// <summary>
        /// This is rebuilt on every read. An empty FilterText gives a new collection of all items;
        /// otherwise FilterSelectableList refills and returns itself.
        /// </summary>
        public virtual ObservableCollection<SimpleSelectableItemViewModel> SelectableList
            => FilterSelectableList.FilteredList(FilterText);

        /// <summary>
        /// Each command is created once, on first access, and reused after that.
        /// </summary>
        public virtual ICommand ClearFilterCommand
            => _clearFilterCommand ?? (_clearFilterCommand = new AsyncCommand(OnClearFilterAsync, CanClearFilter));

        public virtual ICommand FilterListCommand
            => _filterListCommand ?? (_filterListCommand = new AsyncCommand(OnFilterListAsync, CanFilterList));

        public virtual string FilterText
        {
            get => _filterText;
            set => Set(ref _filterText, value);
        }

        public virtual string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }

        public bool AutoSelectionFunctionAvailable
        {
            get => _autoSelectionFunctionAvailable;
            set => Set(ref _autoSelectionFunctionAvailable, value);
        }

        /// <summary>
        /// This is a plain property with no change notification. The filter methods set it true and
        /// back to false within one synchronous step.
        /// </summary>
        public virtual bool IsBusyFiltering { get; set; }

        /// <summary>
        /// Only the first parameter is used; a null array or a null first item returns with no
        /// changes.
        /// </summary>
        public virtual async Task InitializeAsync(params FilterMultiSelectionNavParam[] param)
        {
            if (param?[0] == null)
            {
                return;
            }

            var nav = param[0];

            // The list is replaced, so earlier filtered contents and the previous item set are
            // discarded.
            FilterSelectableList = new FilterSelectableList(nav.SelectionItemViewModels);

            Title = nav.Title;
            OnMultiSelectionCompletedTask = nav.OnMultiSelectionCompletedTask;
            AutoSelectionFunctionAvailable = true;

            await Task.CompletedTask;
        }

        /// <summary>
        /// The query argument is not read; filtering comes from FilterText, and raising
        /// SelectableList makes the view read it again.
        /// </summary>
        public virtual async Task FilterSearchAsync(string query)
        {
            IsBusyFiltering = true;
            RaisePropertyChanged(() => SelectableList);
            IsBusyFiltering = false;

            await Task.CompletedTask;
        }

        protected virtual bool CanFilterList(object arg) => !IsBusyFiltering;

        protected virtual async Task OnFilterListAsync(object arg)
        {
            // The callback is awaited before going back, so an exception from it leaves the page
            // open.
            await OnMultiSelectionCompletedTask(GetSelectedItems());
            await _navigator.GoBackAsync();
        }

        protected IEnumerable<SimpleSelectableItemViewModel> GetSelectedItems()
        {
            // Selection is read from AllSelectables rather than the filtered view, so selected
            // items hidden by the current filter still count.
            if (!FilterSelectableList.AllSelectables.Any(item => item.IsSelected))
            {
                return Enumerable.Empty<SimpleSelectableItemViewModel>();
            }

            // Where is lazy, so IsSelected is read when the callback enumerates the result, not at
            // this point.
            return FilterSelectableList.AllSelectables.Where(x => x.IsSelected);
        }

        protected virtual bool CanClearFilter(object arg) => !IsBusyFiltering;

        protected virtual async Task OnClearFilterAsync(object arg)
        {
            // FilterText is cleared first so that the re-raised SelectableList returns every item.
            FilterText = string.Empty;

            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(string.Empty);

            IsBusyFiltering = true;
            RaisePropertyChanged(() => SelectableList);
            IsBusyFiltering = false;

            _dialog.HideWaitDialog();

            await Task.CompletedTask;
        }

        public virtual async Task SelectItemAsync(object item)
        {
            // Null items and items of any other type are ignored.
            if(!(item is SimpleSelectableItemViewModel viewModel))
            {
                return;
            }
            
            viewModel.IsSelected = !viewModel.IsSelected;
            await Task.CompletedTask;
        }
    }
}
