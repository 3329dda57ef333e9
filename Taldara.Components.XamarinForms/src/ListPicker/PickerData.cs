namespace Taldara.Components.XamarinForms.ListPicker
{
  using System.Collections.Generic;

  using Xamarin.Forms;

  /// <summary>
  /// Contains data for the ListPicker. 
  /// </summary>
  public class PickerData
  {
    /// <summary>
    /// List of items to be shown.
    /// </summary>
    public IEnumerable<ISelectable> Items;

    /// <summary>
    /// Template to be used to render the items.
    /// </summary>
    public DataTemplate ItemTemplate;

    /// <summary>
    /// Minimum number of items that must be selected.
    /// </summary>
    public int MinSelectionCount = 1;

    /// <summary>
    /// Maximum number of items that may be selected.
    /// </summary>
    public int MaxSelectionCount = 1;

    /// <summary>
    /// A title that should be shown on the list.
    /// </summary>
    public string Title = string.Empty;

    /// <summary>
    /// The text to be shown on the button that is used to confirm a selection.
    /// </summary>
    public string ConfirmationText = string.Empty;
  }
}
