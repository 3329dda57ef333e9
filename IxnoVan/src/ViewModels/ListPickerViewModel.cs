/*
 * Runs a list picker as an awaitable task, with selections counted between a minimum and a
 * maximum. InitializeAsync checks the PickerData and creates a TaskCompletionSource. It also
 * chooses single- or multiple-selection handling and subscribes to every item's PropertyChanged.
 * DoTaskAsync awaits that source until ConfirmAsync completes it or Cancel cancels it, then clears
 * it so the picker can be initialized again. _originalList keeps the full list, while ItemList
 * holds the copy that OnSearchAsync filters for display.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ListPicker;
using VALMELIN.Utilities;
using Xamarin.Forms;

namespace IxnoVan.ViewModels
{
    public class ListPickerViewModel : Taldara.Components.XamarinForms.ViewModel.ViewModelBase, Taldara.Components.IInitializableAsync<PickerData>, Taldara.Components.ITaskHandlerAsync
    {
        private int _minSelectionCount = 1;
        private int _maxSelectionCount = 1;
        /// <summary>
        /// Non-null only from InitializeAsync until DoTaskAsync finishes; confirming, cancelling
        /// and re-initializing are all gated on it.
        /// </summary>
        private TaskCompletionSource<object> _taskCompletionSource;
        private AsyncCommand _confirmCommand;
        private bool _confirmationRequired;
        private string _confirmationText;
        private Command _cancelCommand;
        private bool _cancellationRequired;
        private ObservableCollection<ISelectable> _itemList;
        private DataTemplate _itemTemplate;
        private string _title;
        private AsyncCommand _searchCommand;

        public EventHandler SelectionDone;

        public AsyncCommand ConfirmCommand
        {
            get { return _confirmCommand ?? (_confirmCommand = new AsyncCommand(ConfirmAsync, CanExecuteConfirmCommand)); }
        }

        /// <summary>
        /// Handlers are detached first so that IsSelected changes made after confirming, such as
        /// deselection by the page, do not run the selection logic again.
        /// </summary>
        private async Task ConfirmAsync()
        {
            if (ItemList != null)
            {
                foreach (var item in ItemList)
                {
                    if (item != null) item.PropertyChanged -= item_PropertyChanged;
                }
            }

            await OnConfirmAsync();
            // TrySetResult does nothing if the task was already cancelled, so a late confirm
            // cannot throw here.
            _taskCompletionSource?.TrySetResult(null);
        }

        protected virtual async Task OnConfirmAsync()
        {
            this.SelectionDone?.Invoke(this, EventArgs.Empty);
            await Task.CompletedTask;
        }

        protected bool CanExecuteConfirmCommand()
        {
            // Counts over _originalList when present, so selections hidden by a search filter
            // still count. Example: with min 1 and max 3, two items selected and a filter showing
            // neither, the count is 2 and confirming is allowed.
            int selectedCount = (_originalList ?? ItemList)?.Count(item => item.IsSelected) ?? 0;
            return this._taskCompletionSource != null && selectedCount >= _minSelectionCount && selectedCount <= _maxSelectionCount;
        }

        public bool ConfirmationRequired
        {
            get { return _confirmationRequired; }
            private set
            {
                if (value == _confirmationRequired)
                {
                    return;
                }
                _confirmationRequired = value;
                RaisePropertyChanged(nameof(ConfirmationRequired));
            }
        }

        public string ConfirmationText
        {
            get { return _confirmationText; }
            set
            {
                if (value == _confirmationText)
                {
                    return;
                }
                _confirmationText = value;
                RaisePropertyChanged(nameof(ConfirmationText));
            }
        }

        public Command CancelCommand
        {
            get { return _cancelCommand ?? (_cancelCommand = new Command(Cancel)); }
        }

        private void Cancel()
        {
            if (this._taskCompletionSource == null)
            {
                return;
            }
            // OnCancel runs only when this call actually cancels the task. A second cancel, or a
            // cancel after confirming, leaves the completed task alone. Awaiting a cancelled task
            // in DoTaskAsync throws an OperationCanceledException to the caller.
            if (this._taskCompletionSource.TrySetCanceled())
            {
                this.OnCancel();
            }
        }

        protected virtual void OnCancel() { }

        ///<inheritdoc/>
        public bool CancellationRequired
        {
            get { return _cancellationRequired; }
            private set
            {
                if (value == _cancellationRequired)
                {
                    return;
                }
                _cancellationRequired = value;
                RaisePropertyChanged(nameof(CancellationRequired));
            }
        }

        ///<inheritdoc/>
        public ObservableCollection<ISelectable> ItemList
        {
            get { return _itemList; }
            set
            {
                _itemList = value;
                RaisePropertyChanged(nameof(ItemList));
            }
        }

        ///<inheritdoc/>
        public DataTemplate ItemTemplate
        {
            get { return _itemTemplate; }
            set
            {
                _itemTemplate = value;
                RaisePropertyChanged(nameof(ItemTemplate));
            }
        }

        ///<inheritdoc/>
        public string Title
        {
            get { return _title; }
            set
            {
                if (value == _title)
                {
                    return;
                }
                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        ///<inheritdoc/>
        public virtual ICommand SearchCommand
        {
            get
            {
                return _searchCommand ?? (_searchCommand = new AsyncCommand(OnSearchAsync, CanSearch));
            }
        }

        ///<inheritdoc/>
        public virtual bool CanSearch()
        {
            return true;
        }

        /// <summary>
        /// Full item list set by InitializeAsync; search filters from it and selection counting
        /// uses it.
        /// </summary>
        public ObservableCollection<ISelectable> _originalList { get; private set; }

        public string FilterListKeyword { get; set; }

        ///<inheritdoc/>
        public virtual async Task OnSearchAsync()
        {
            try
            {
                if (FilterListKeyword.IsValidString())
                {
                    var items = new ObservableCollection<ISelectable>();

                    foreach (SimpleSelectableItemViewModel item in this._originalList)
                    {
                        if (item.MainText.ToLower().Contains(FilterListKeyword.ToLower()) || (item.DetailText?.ToLower().Contains(FilterListKeyword.ToLower()) ?? false))
                        {
                            items.Add(item);
                        }
                    }

                    ResetPropertyChanged_OnItemList(items);
                }
                else
                {
                    ResetPropertyChanged_OnItemList(this._originalList);
                }
            }

            catch (Exception)
            {

            }

            await Task.CompletedTask;
        }

        private void ResetPropertyChanged_OnItemList(ObservableCollection<ISelectable> items)
        {
            // A new collection is built, so the passed list, often _originalList, is never the
            // displayed instance.
            this.ItemList = new ObservableCollection<ISelectable>(items);

            if (this.ItemList != null)
            {
                // Detaching before attaching leaves each shown item with one handler from this
                // call, even if it was already subscribed from InitializeAsync.
                foreach (var item in this.ItemList)
                {
                    if (item != null) item.PropertyChanged -= item_PropertyChanged;
                }
            }

            foreach (var item in this.ItemList)
            {
                if (item != null)
                    item.PropertyChanged += item_PropertyChanged;
            }
        }

        ///<inheritdoc/>
        public async Task InitializeAsync(params PickerData[] pickerDataParams)
        {
            // Check if the previous run has not yet ended.
            if (this._taskCompletionSource != null && !this._taskCompletionSource.Task.IsCompleted)
            {
                throw new InvalidOperationException("Current task is not yet completed.");
            }
            if (pickerDataParams == null)
            {
                throw new ArgumentNullException(nameof(pickerDataParams));
            }
            if (pickerDataParams.Length < 1)
            {
                throw new ArgumentException("There is no picker data provided.", nameof(pickerDataParams));
            }
            if (pickerDataParams.Length > 1)
            {
                throw new ArgumentException("Multiple picker data is not supported.", nameof(pickerDataParams));
            }
            var pickerData = pickerDataParams[0];

            if (pickerData == null)
            {
                throw new ArgumentNullException(nameof(pickerData));
            }

            // Unpack values from the picker data.
            var minSelectionCount = pickerData.MinSelectionCount;
            var maxSelectionCount = pickerData.MaxSelectionCount;
            var items = pickerData.Items;
            var itemTemplate = pickerData.ItemTemplate;

            // Do some validation on the given picker data.
            if (minSelectionCount < 1)
            {
                throw new ArgumentException("Minimum selection count must be at least 1.", "pickerData.MinSelectionCount.");
            }
            if (maxSelectionCount < 1)
            {
                throw new ArgumentException("Maximum selection count must be at least 1.", "pickerData.MaxSelectionCount.");
            }
            if (minSelectionCount > maxSelectionCount)
            {
                throw new ArgumentException("Minimum selection count is greater than the maximum.", "pickerData.");
            }
            if (items == null)
            {
                throw new ArgumentNullException("pickerData.Items.");
            }
            // Preselected items above the minimum are allowed; only the maximum is enforced here.
            if (items.Count(item => item.IsSelected) > maxSelectionCount)
            {
                throw new ArgumentException("The number of preselected items exceeds the maximum number of selections.", "pickerData.Items.");
            }
            if (itemTemplate == null)
            {
                throw new ArgumentNullException("pickerData.ItemTemplate.");
            }

            this._taskCompletionSource = new TaskCompletionSource<object>();
            _minSelectionCount = minSelectionCount;
            _maxSelectionCount = maxSelectionCount;

            // Any maximum above 1 needs an explicit confirm step. With a maximum of 1, a selection
            // change confirms at once through HandleSingleSelectionAsync.
            if (_maxSelectionCount > 1)
            {
                this.ConfirmationRequired = true;
                HandleSelectionAsync = HandleMultipleSelectionAsync;
            }
            else
            {
                this.ConfirmationRequired = false;
                HandleSelectionAsync = HandleSingleSelectionAsync;
            }

            // The previous run's items are detached before the list is replaced, so they no longer
            // drive this picker.
            if (ItemList != null)
            {
                foreach (var item in ItemList)
                {
                    if (item != null) item.PropertyChanged -= item_PropertyChanged;
                }
            }
            this.ItemTemplate = itemTemplate;
            // ItemList and _originalList are separate collections over the same item objects, so
            // filtering ItemList never shrinks _originalList.
            this.ItemList = new ObservableCollection<ISelectable>(items);
            this._originalList = new ObservableCollection<ISelectable>(items);

            foreach (var item in this.ItemList)
            {
                if (item != null) item.PropertyChanged += item_PropertyChanged;
            }

            this.Title = pickerData.Title;
            this.ConfirmationText = pickerData.ConfirmationText;

            // The task source now exists and preselected items may already meet the minimum, so
            // the confirm button state has to be re-evaluated.
            this.ConfirmCommand.RaiseCanExecuteChanged();

            await Task.CompletedTask;
        }

        /// <summary>
        /// Assigned by InitializeAsync; items are subscribed only after it is set, so
        /// item_PropertyChanged does not see it unset.
        /// </summary>
        Func<ISelectable, Task> HandleSelectionAsync;

        ///<inheritdoc/>
        public async Task DoTaskAsync()
        {
            if (this._taskCompletionSource == null)
            {
                throw new InvalidOperationException("ListPickerViewModel is not yet initialized.");
            }
            try
            {
                await this._taskCompletionSource.Task;
            }
            finally
            {
                // Run just once.
                this._taskCompletionSource = null;
            }
        }

        /// <summary>
        /// Replaces the shown list without subscribing to its items or changing _originalList.
        /// Items passed here therefore do not trigger selection handling, and the confirm count
        /// does not see them unless they are also in _originalList.
        /// </summary>
        public void UpdateItemList(IEnumerable<ISelectable> list)
        {
            this.ItemList = new ObservableCollection<ISelectable>(list);
        }

        ///<inheritdoc/>
        public void CancelTask()
        {
            this.Cancel();
        }

        /// <summary>
        /// Only IsSelected changes are acted on. Other property changes, such as text updates, are
        /// ignored.
        /// </summary>
        private async void item_PropertyChanged(object source, PropertyChangedEventArgs args)
        {
            // Check for the object type and the property name.
            if (source is ISelectable selectable)
            {
                if (args.PropertyName == nameof(ISelectable.IsSelected))
                {
                    await HandleSelectionAsync(selectable);
                }
            }
        }

        /// <summary>
        /// Other items are cleared only when the changed item became selected. Confirmation runs
        /// either way, so deselecting the only selected item also confirms with nothing chosen.
        /// Example: A is selected and the user taps B; A is detached and set false, then the picker
        /// confirms with B.
        /// </summary>
        private async Task HandleSingleSelectionAsync(ISelectable selectable)
        {
            if (selectable.IsSelected)
            {
                // The others are detached before being deselected, so their change events do not
                // confirm again.
                foreach (var item in (_originalList ?? ItemList))
                {
                    if (item != selectable)
                    {
                        item.PropertyChanged -= item_PropertyChanged;
                        item.IsSelected = false;
                    }
                }
            }

            await ConfirmAsync();
        }

        /// <summary>
        /// With several selections allowed, a change only refreshes whether ConfirmCommand may run;
        /// the user confirms explicitly.
        /// </summary>
        private async Task HandleMultipleSelectionAsync(ISelectable selectable)
        {
            this.ConfirmCommand.RaiseCanExecuteChanged();
        }

        private AsyncCommand _backCommand;

        public EventHandler SelectionCancel;

        public ICommand BackCommand
        {
            get
            {
                // Raises SelectionCancel with a null sender and does not touch the task source, so
                // a pending DoTaskAsync keeps waiting.
                return _backCommand ?? (_backCommand = new AsyncCommand(async () =>
                {
                    this.SelectionCancel?.Invoke(null, EventArgs.Empty);
                }));
            }
        }

        public bool IsSelectionCancelAllowed
        {
            // True only while something has subscribed to SelectionCancel. No change notification
            // is raised when that changes.
            get { return this.SelectionCancel != null; }
        }
    }
}
