using System.Threading.Tasks;

namespace Taldara.Components.XamarinForms.Navigation
{
  using Xamarin.Forms;

  /// <summary>
  /// Provides "maximum dependency injection" services - resolves pages with their view models.
  /// </summary>
  public interface IPageFactory
  {
    /// <summary>
    /// Resolves a page through its name key and sets the resolved view model as binding context.
    /// </summary>
    /// <param name="pageName">
    /// The page name key.
    /// </param>
    /// <returns>
    /// The page instance.
    /// </returns>
    Task<Page> GetAsync(string pageName);

    /// <summary>
    /// Resolves a page through its name key and initializes its view model through a parameter object.
    /// </summary>
    /// <typeparam name="TParam">
    /// The type of the parameter object that is passed to the target view model for initialization.
    /// </typeparam>
    /// <param name="pageName">
    /// The page name key.
    /// </param>
    /// <param name="param">
    /// The parameters that are passed to the target view model for intialization.
    /// </param>
    /// <returns>
    /// The page instance.
    /// </returns>
    Task<Page> GetAsync<TParam>(string pageName, params TParam[] param);
  }
}
