/*
 * Runs a searchable single-choice list page. InitializeAsync takes the items, the title and the
 * completion callback from the navigation parameter. SelectableList is recomputed from
 * FilterSelectableList and FilterText on every read, so the view sees changes only when
 * PropertyChanged is raised for it. Choosing an item, directly or through the filter command,
 * refreshes the list, invokes the callback with that item and then navigates back.
 */
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Navigation;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using VALMELIN.Domain.DataObjects;
using Xamarin.Forms;
using System.Linq;

namespace IxnoVan.ViewModels
{
    public class FilterSelectionViewModel  : ScViewModelBase
                                            , IFilterSelectionViewModel
                                            , IInitializableAsync<FilterSelectionNavParam>
                                            , IFilterSearcher
                                            , IFilterSearchStatus
                                            , IFilterListItemSelection
    {
        public virtual string CleanIcon { get; set; } = "\uF12D";
        public virtual string FilterIcon { get; set; } = "\uF164";
        /// <summary>
        /// The default does nothing, so SelectItemAsync can invoke it even when no navigation
        /// parameter was supplied.
        /// </summary>
        protected virtual Func<SimpleSelectableItemViewModel, Task> OnSelectionCompletedTask { get; set; } = _ => Task.CompletedTask;
        protected virtual FilterSelectableList FilterSelectableList { get; set; } = new FilterSelectableList(Enumerable.Empty<SimpleSelectableItemViewModel>());
        private readonly INavigationExt _navigator;
        private readonly IDialog _dialog;
        public FilterSelectionViewModel(INavigationExt navigator
                                        , IDialog dialog)
        {
            _navigator = navigator;
            _dialog = dialog;
        }

        private AsyncCommand _clearFilterCommand;
        private AsyncCommand _filterListCommand;
        private string _title;
        private string _filterText;
        
        private bool _autoSelectionFunctionAvailable;

        public virtual ObservableCollection<SimpleSelectableItemViewModel> SelectableList 
        { 
            // This list is computed on each read rather than stored. Setting FilterText alone does
            // not notify the view, which is why the clear and search methods raise this property's
            // change themselves.
            get => FilterSelectableList.FilteredList(FilterText); 
        }
        public string Title
        {
            get => _title;
            set
            {
                Set(ref _title, value, nameof(Title));
            }
        }

        public bool AutoSelectionFunctionAvailable
        {
            get => _autoSelectionFunctionAvailable;
            set => Set(ref _autoSelectionFunctionAvailable, value, nameof(AutoSelectionFunctionAvailable));
        }

        public virtual string FilterText 
        { 
            get => _filterText; 
            set => Set(ref _filterText, value, nameof(FilterText));
        }

        /// <summary>
        /// Set to true around each list refresh, and both commands' can-execute checks return false
        /// while it is set.
        /// </summary>
        public virtual bool IsBusyFiltering { get; protected set; }

        public virtual ICommand FilterListCommand => _filterListCommand ?? 
        (_filterListCommand = new AsyncCommand(OnFilterListAsync, CanFilterList));

        public virtual ICommand ClearFilterCommand => _clearFilterCommand ?? 
        (_clearFilterCommand = new AsyncCommand(OnClearFilterAsync, CanClearFilter));

        public virtual async Task InitializeAsync(params FilterSelectionNavParam[] param)
        {
            // With no usable parameter the defaults stay in place: an empty list and a callback
            // that does nothing.
            if (param == null || param.Length == 0 || param[0] == null)
            {
                return;
            }

            var passedParam = param[0];
            FilterSelectableList = new FilterSelectableList(passedParam.SelectionItemViewModels);

            Title = passedParam.Title;
            OnSelectionCompletedTask = passedParam.OnSelectionCompletedTask;
            AutoSelectionFunctionAvailable = false;

            await Task.CompletedTask;
        }

        protected virtual bool CanClearFilter(object arg)
        {
            return !IsBusyFiltering;
        }

        protected virtual async Task OnClearFilterAsync(object arg)
        {
            // The filter text is emptied before the refresh, so the recomputed list uses the empty
            // filter.
            FilterText = string.Empty;
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(string.Empty);

            IsBusyFiltering = true;
            RaisePropertyChanged(nameof(SelectableList));
            IsBusyFiltering = false;

            _dialog.HideWaitDialog();

            await Task.CompletedTask;
        }

        protected virtual bool CanFilterList(object arg)
        {
            return !IsBusyFiltering;
        }

        protected virtual Task OnFilterListAsync(object arg)
        {
            // Copies the current filtered list, then picks the first selected item, or else the
            // first item. With A unselected and B selected it picks B; with neither selected it
            // picks A. An empty list gives null, which SelectItemAsync ignores.
            var activeList = new System.Collections.Generic.List<SimpleSelectableItemViewModel>(SelectableList);
            return SelectItemAsync(activeList.Any(select => select.IsSelected)
                                    ? activeList.First(select => select.IsSelected)
                                    : activeList.FirstOrDefault());
        }

        public virtual async Task FilterSearchAsync(string query)
        {
            IsBusyFiltering = true;
            RaisePropertyChanged(nameof(SelectableList));
            IsBusyFiltering = false;

            await Task.CompletedTask;
        }

        public virtual async Task SelectItemAsync(object item)
        {
            if (!(item is SimpleSelectableItemViewModel selectableItem))
            {
                return;
            }

            // The order matters: the list is refreshed, then the caller's callback runs with the
            // chosen item, and only after it completes does the page navigate back.
            await FilterSearchAsync(selectableItem.MainText);

            await OnSelectionCompletedTask.Invoke(selectableItem);
            await _navigator.GoBackAsync();
        }
    }
}
