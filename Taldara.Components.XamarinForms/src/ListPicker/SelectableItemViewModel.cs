namespace Taldara.Components.XamarinForms.ListPicker
{
  /// <summary>
  /// Represents a generic viewmodel that can be rendered with a template in a ListPicker.
  /// </summary>
  /// <typeparam name="TItem">
  /// The type of the additional item to be shown.
  /// </typeparam>
  public class SelectableItemViewModel<TItem> : SimpleSelectableItemViewModel
  {
    #region Properties
    #region Data
    /// <summary>
    /// The actual item that this class represents.
    /// </summary>
    private TItem _item;

    /// <summary>
    /// Gets or sets the data.
    /// </summary>
    public TItem Item
    {
      // Item is an auto-property and raises no PropertyChanged, so bindings to it do not update
      // when it is replaced.
      get; set;
    }
    #endregion
    #endregion
  }
}
