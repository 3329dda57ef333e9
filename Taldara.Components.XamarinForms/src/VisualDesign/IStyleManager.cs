namespace Taldara.Components.XamarinForms.VisualDesign
{
  using Xamarin.Forms;

  /// <summary>
  /// The StyleManager is used to manage visual styling within an application.
  /// </summary>
  public interface IStyleManager
  {
    /// <summary>
    /// Gets the constant resources for uniformly used parameters within an application.
    /// </summary>
    /// <returns>
    /// The ResourceDictionary object to incorporate constant resources for an application.
    /// </returns>
    ResourceDictionary GetConstantResources();

    /// <summary>
    /// Gets the style resources to provide visual styling for an application.
    /// </summary>
    /// <returns>
    /// The ResourceDictionary object to incorporate visual styling resources for an application.
    /// </returns>
    ResourceDictionary GetStyleResources();
  }
}
