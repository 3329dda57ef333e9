namespace Taldara.Components.XamarinForms.Navigation
{
  using System.Threading.Tasks;

  using EventArgs = System.EventArgs;

  /// <summary>
  /// Provides methods to navigate from page to page that are both identified by
  /// their name keys.
  /// </summary>
  public interface INamedNavigation
  {
    /// <summary>
    /// Resets the UI navigation hierarchy and sets the named page as root page.
    /// </summary>
    /// <param name="pageName">
    /// The page name.
    /// </param>
    /// <returns>
    /// The awaitable task.
    /// </returns>
    Task ResetRootAsync(string pageName);

    /// <summary>
    /// Navigates to a page given by its name.
    /// </summary>
    /// <param name="pageName">
    /// The page name.
    /// </param>
    /// <returns>
    /// The awaitable task.
    /// </returns>
    Task GoToAsync(string pageName);

    /// <summary>
    /// Navigates to a page given by its name. While during navigation the
    /// given parameter object gets processed by the target page, here the ViewModel of the page.
    /// </summary>
    /// <typeparam name="TParam">
    /// The type of the parameters that will be passed to the target page for intialization.
    /// </typeparam>
    /// <param name="pageName">
    /// Name key of the target page.
    /// </param>
    /// <param name="param">
    /// Parameters that will be passed to the target page for initialization.
    /// </param>
    /// <returns>
    /// The awaitable task.
    /// </returns>
    Task GoToAsync<TParam>(string pageName, params TParam[] param);

    /// <summary>
    /// Navigates to a page given by its name and waits
    /// for the navigation to that page to get completed.
    /// </summary>
    /// <param name="pageName">
    /// The page name.
    /// </param>
    /// <returns>
    /// The awaitable task.
    /// </returns>
    Task GoWaitAsync(string pageName);

    /// <summary>
    /// Navigates to a page given by its name and waits
    /// for the navigation to that page to complete. During navigation, the
    /// given parameter object gets processed by the target page, here the ViewModel of that page.
    /// </summary>
    /// <typeparam name="TParam">
    /// The type of the parameter object that will be passed to the target view model for initialization.
    /// </typeparam>
    /// <param name="pageName">
    /// Name key of the target page.
    /// </param>
    /// <param name="param">
    /// The parameters that will be passed to the target view model for initialization.
    /// </param>
    /// <returns>
    /// The awaitable task.
    /// </returns>
    Task GoWaitAsync<TParam>(string pageName, params TParam[] param);

    /// <summary>
    /// Pops the last page from the "navigation" stack and navigates to the page
    /// that represents the new top of the stack on the UI level.
    /// </summary>
    /// <returns>
    /// The awaitable task.
    /// </returns>
    Task GoBackAsync();
  }
}
