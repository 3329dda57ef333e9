namespace Taldara.Components.XamarinForms.ListPicker
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.ComponentModel;
  using System.Linq;
  using System.Threading.Tasks;

  using Components.Portable;

  using ViewModel;

  using Xamarin.Forms;

  using EventArgs = System.EventArgs;

  /// <summary>
  /// Represents the viewmodel that supports a single- or multi-selection from multiple items,
  /// whereby each item is comprised by an object that implements ISelectable and a DataTemplate,
  /// that is rendered with the item as BindingContext.
  /// </summary>
  public class ListPickerViewModel : ViewModelBase, IInitializableAsync<PickerData>, ITaskHandlerAsync
  {
    /// <summary>
    /// Pending result of the current picker run. It is null before InitializeAsync and again after
    /// DoTaskAsync has observed completion. Confirm enablement requires it to be non-null.
    /// </summary>
    private TaskCompletionSource<object> _taskCompletionSource;
    #region Commands
    #region Confirm
    /// <summary>
    /// The _confirm command.
    /// </summary>
    private AsyncCommand _confirmCommand;

    /// <summary>
    /// Gets the confirm command.
    /// </summary>
    public AsyncCommand ConfirmCommand =>
      _confirmCommand ?? (_confirmCommand = new AsyncCommand(ConfirmAsync, CanExecuteConfirmCommand));

    /// <summary>
    /// The confirm.
    /// </summary>
    /// <returns>
    /// An awaitable task.
    /// </returns>
    private async Task ConfirmAsync()
    {
      // Unsubscribe from every item before completing, so later changes to these items no longer
      // drive this view model's selection handling.
      if (ItemList != null)
      {
        foreach (var item in ItemList)
        {
          if (item != null)
          {
            item.PropertyChanged -= item_PropertyChanged;
          }
        }
      }

      // An already completed task is left as it is and the hook is not run again. The
      // null-conditional covers the case where no run was started.
      if (_taskCompletionSource?.TrySetResult(null) == false)
      {
        return;
      }
      // The hook runs only after the result is set, so awaiting code may resume before or while it
      // executes.
      await OnConfirmAsync();
    }

    /// <summary>
    /// Executed when the list has been confirmed and the task completed.
    /// This method allows custom code to be executed for such a case.
    /// </summary>
    protected virtual async Task OnConfirmAsync()
    {
    }

    #endregion
    /// <summary>
    /// The can execute confirm command.
    /// </summary>
    /// <returns>
    /// A boolean indicating whether the command may execute.
    /// </returns>
    protected bool CanExecuteConfirmCommand()
    {
      // A missing list counts as zero selections, which never satisfies a minimum because
      // InitializeAsync requires it to be at least 1.
      var selectionCount = ItemList?.Where(item => item.IsSelected).Count() ?? 0;

      // Example: min 1, max 3 enables confirm with one to three items selected, and never before
      // initialization or after DoTaskAsync finishes.
      return _taskCompletionSource != null && selectionCount >= _minSelectionCount &&
          selectionCount <= _maxSelectionCount;
    }
    #region Confirmation required
    /// <summary>
    /// The confirmation required.
    /// </summary>
    private bool _confirmationRequired;

    /// <summary>
    /// Gets a value indicating whether confirmation required.
    /// </summary>
    public bool ConfirmationRequired
    {
      get { return _confirmationRequired; }
      private set
      {
        // Setting the same value raises no PropertyChanged.
        if (value == _confirmationRequired)
        {
          return;
        }

        _confirmationRequired = value;
        RaisePropertyChanged();
      }
    }
    #endregion

    #region Confirmation text
    /// <summary>
    /// The confirmation text.
    /// </summary>
    private string _confirmationText;

    /// <summary>
    /// Gets the confirm text.
    /// </summary>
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
        RaisePropertyChanged();
      }
    } 
    #endregion
    #region Cancel
    /// <summary>
    /// The _cancel command.
    /// </summary>
    private Command _cancelCommand;

    /// <summary>
    /// Gets the cancel command.
    /// </summary>
    public Command CancelCommand => _cancelCommand ?? (_cancelCommand = new Command(Cancel));

    /// <summary>
    /// The cancel.
    /// </summary>
    private void Cancel()
    {
      if (_taskCompletionSource == null)
      {
        return;
      }

      // TrySetCanceled returns false for an already completed task, so OnCancel runs at most once
      // per run and a cancel after confirming does nothing.
      if (_taskCompletionSource.TrySetCanceled())
      {
        OnCancel();
      }
    }

    /// <summary>
    /// Executed when the list has been cancelled and the task completed.
    /// This method allows custom code to be executed for such a case.
    /// </summary>
    protected virtual void OnCancel()
    {
    }
    #endregion
    #endregion

    #region Properties
    #region Item list
    /// <summary>
    /// The item list.
    /// </summary>
    private ObservableCollection<ISelectable> _itemList;

    /// <summary>
    /// Gets the item list.
    /// </summary>
    public ObservableCollection<ISelectable> ItemList
    {
      get { return _itemList; }

      private set
      {
        _itemList = value;
        RaisePropertyChanged();
      }
    }
    #endregion

    #region Item template
    /// <summary>
    /// The item template.
    /// </summary>
    private DataTemplate _itemTemplate;

    /// <summary>
    /// Gets the item template.
    /// </summary>
    public DataTemplate ItemTemplate
    {
      get { return _itemTemplate; }
      set
      {
        _itemTemplate = value;
        RaisePropertyChanged();
      }
    } 
    #endregion

    #region Title
    /// <summary>
    /// The title.
    /// </summary>
    private string _title;

    /// <summary>
    /// Gets the title.
    /// </summary>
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
        RaisePropertyChanged();
      }
    } 
    #endregion
    #endregion

    #region Methods
    #region Initialization
    /// <summary>
    /// All arguments are checked before any state changes, so a rejected call leaves the previous
    /// list and task untouched. Only one run may be pending at a time.
    /// </summary>
    public async Task InitializeAsync(params PickerData[] pickerDataParams)
    {
      if (_taskCompletionSource != null && _taskCompletionSource.Task.IsCompleted == false)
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

      var minSelectionCount = pickerData.MinSelectionCount;
      var maxSelectionCount = pickerData.MaxSelectionCount;
      var items = pickerData.Items;
      var itemTemplate = pickerData.ItemTemplate;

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

      var itemCount = items.Count();
      var preSelectionCount = items.Where(item => item.IsSelected).Count();

      // Fewer preselected items than the minimum is accepted; it only keeps confirm disabled until
      // enough are chosen.
      if (preSelectionCount > maxSelectionCount)
      {
        throw new ArgumentException("The number of preselected items exceeds the maximum number of selections.", "pickerData.Items.");
      }

      if (itemTemplate == null)
      {
        throw new ArgumentNullException("pickerData.ItemTemplate.");
      }

      // A new completion source is created per run; DoTaskAsync must be called afterwards to
      // observe it.
      _taskCompletionSource = new TaskCompletionSource<object>();

      _minSelectionCount = minSelectionCount;
      _maxSelectionCount = maxSelectionCount;

      // A maximum of 1 means single choice: no confirm button is needed and a selection change
      // confirms at once. Above 1 the user must confirm explicitly.
      if (_maxSelectionCount > 1)
      {
        ConfirmationRequired = true;
        HandleSelectionAsync = HandleMultipleSelectionAsync;
      }
      else
      {
        ConfirmationRequired = false;
        HandleSelectionAsync = HandleSingleSelectionAsync;
      }

      // Detach from the previous run's items so their selection changes cannot affect this run.
      if (ItemList != null)
      {
        foreach(var item in ItemList)
        {
          if (item != null)
          {
            item.PropertyChanged -= item_PropertyChanged;
          }
        }
      }

      ItemTemplate = itemTemplate;
      // The items are copied into a new collection; the caller's sequence is not observed for
      // later additions or removals.
      ItemList = new ObservableCollection<ISelectable>(items);
      foreach (var item in ItemList)
      {
        if (item != null)
        {
          item.PropertyChanged += item_PropertyChanged;
        }
      }

      Title = pickerData.Title;
      ConfirmationText = pickerData.ConfirmationText;

      // Preselected items may already satisfy the range, so confirm enablement is reevaluated now
      // that the task exists.
      ConfirmCommand.RaiseCanExecuteChanged();
    }

    #endregion

    #region ITaskHandlerAsync implementation
    /// <summary>
    /// Executes the task - waits until the task has been executed.
    /// </summary>
    /// <returns> An awaitable task. </returns>
    public async Task DoTaskAsync()
    {
      // A cancelled run surfaces to the awaiting caller as a cancellation exception.
      if (_taskCompletionSource == null)
      {
        throw new InvalidOperationException("ListPickerViewModel is not yet initialized.");
      }

      try
      {
        await _taskCompletionSource.Task;
      }
      finally
      {
        // Cleared whether the run was confirmed or cancelled, which allows InitializeAsync again
        // and disables confirm.
        _taskCompletionSource = null;
      }
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Creates a new collection that includes the passed in items.
    /// </summary>
    /// <param name="list"></param>
    public void UpdateItemList(IEnumerable<ISelectable> list)
    {
      ItemList = new ObservableCollection<ISelectable>(list);
    }

    /// <summary>
    /// Interrupts a running task, if a task has been actually started.
    /// </summary>
    public void CancelTask()
    {
      Cancel();
    } 
    #endregion
    #region Internal handling
    #region Set selection
    /// <summary>
    /// Handles an item that has been selected or deselected.
    /// </summary>
    /// <param name="source"> The source object whose PropertyChanged event has raised the event. </param>
    /// <param name="args"> Arguments referring to the property that has been changed. </param>
    private async void item_PropertyChanged(object source, PropertyChangedEventArgs args)
    {
      var selectable = source as ISelectable;

      // Only IsSelected changes trigger handling; other item property changes are ignored.
      if (selectable != null && args.PropertyName == nameof(ISelectable.IsSelected))
      {
        await HandleSelectionAsync(selectable);
      }
    }

    /// <summary>
    /// The handle selection.
    /// </summary>
    /// <param name="selectable">
    /// The selectable.
    /// </param>
    private async Task HandleSingleSelectionAsync(ISelectable selectable)
    {
      // Selecting an item deselects all others so at most one stays selected. Confirm runs on
      // every change, including a deselection.
      if (selectable.IsSelected)
      {
        foreach (var item in ItemList)
        {
          if (item != selectable)
          {
            item.IsSelected = false;
          }
        }
      }

      await ConfirmAsync();
    }

    /// <summary>
    /// Default handling of a multiple selection list.
    /// </summary>
    /// <param name="selectable"></param>
    private async Task HandleMultipleSelectionAsync(ISelectable selectable)
    {
      // In multiple selection mode a change only refreshes the confirm button; completion waits
      // for ConfirmCommand.
      ConfirmCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Defaults of 1 match the PickerData defaults and single selection.
    /// </summary>
    private int _minSelectionCount = 1;
    private int _maxSelectionCount = 1;
    private Func<ISelectable, Task> HandleSelectionAsync;
    #endregion
    #endregion

    #endregion
  }
}
