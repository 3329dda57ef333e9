namespace Taldara.Components.XamarinForms.ListPicker
{
  using ViewModel;

  /// <summary>
  /// Represents a simple viewmodel that can be rendered with a template in a ListPicker.
  /// </summary>
  public class SimpleSelectableItemViewModel : ViewModelBase, ISelectable
  {
    #region Fields
    #region Main text

    /// <summary>
    /// The _main text.
    /// </summary>
    private string _mainText = string.Empty;
    #endregion
    #region Detail text

    /// <summary>
    /// The _detail text.
    /// </summary>
    private string _detailText = string.Empty;

    #endregion
    #region Selected

    /// <summary>
    /// The _is selected.
    /// </summary>
    private bool _isSelected;

    #endregion
    #endregion

    #region Properties
    #region Main text

    /// <summary>
    /// Gets or sets the main text.
    /// </summary>
    public string MainText
    {
      get
      {
        return _mainText;
      }

      set
      {
        // Assigning an equal string raises no PropertyChanged.
        if (value == _mainText)
        {
          return;
        }

        _mainText = value;
        RaisePropertyChanged();
      }
    }
    #endregion
    #region Detail text

    /// <summary>
    /// Gets or sets the detail text.
    /// </summary>
    public string DetailText
    {
      get
      {
        return _detailText;
      }

      set
      {
        if (value == _detailText)
        {
          return;
        }

        _detailText = value;
        RaisePropertyChanged();
      }
    }
    #endregion
    #region Selected

    /// <summary>
    /// Gets or sets a value indicating whether is selected.
    /// </summary>
    public bool IsSelected
    {
      get
      {
        return _isSelected;
      }

      set
      {
        // Because assigning the current value raises nothing, the list picker only reacts to
        // actual selection changes, not to repeated assignments.
        if (value == _isSelected)
        {
          return;
        }

        _isSelected = value;
        RaisePropertyChanged();
      }
    }

    #endregion
    #region Index value
    /// <summary>
    /// Gets or sets the index value.
    /// </summary>
    public int IndexValue { get; set; }
    #endregion
    #endregion
  }
}
