namespace Taldara.Components.XamarinForms
{
  using System.Threading.Tasks;

  using Navigation;

  using Xamarin.Forms;

  using EventArgs = System.EventArgs;

  /// <summary>
  /// Represents an extension panel that is added to the view hierarchy that is managed by a 
  /// PageHandler.
  /// </summary>
  public interface IPageExtensionPanel
  {
    /// <summary>
    /// Creates the panel async.
    /// </summary>
    /// <param name="page">The page.</param>
    /// <returns>
    /// The <see cref="Task" />.
    /// </returns>
    Task CreatePanelAsync(Page page);
  }
}
