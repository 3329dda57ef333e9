namespace Taldara.Components.XamarinForms.VisualDesign
{
  using Xamarin.Forms;

  /// <summary>
  /// The DataTemplateManager is used to manage visual styling within an application.
  /// </summary>
  public interface IDataTemplateManager
  {
    /// <summary>
    /// Gets the data templates of an application.
    /// </summary>
    /// <returns>
    /// The ResourceDictionary object to incorporate visual styling resources for an application.
    /// </returns>
    ResourceDictionary GetDataTemplates();
  }
}
