namespace Taldara.Components.XamarinForms.ListPicker
{
  using System.ComponentModel;

  /// <summary>
  /// Represents an item in a ListPicker.
  /// </summary>
  public interface ISelectable : INotifyPropertyChanged
  {
    /// <summary>
    /// Gets or sets a value indicating whether is selected.
    /// </summary>
    bool IsSelected { get; set; }
  }
}
