namespace Taldara.Components.XamarinForms.Exceptions
{
  using System;

  /// <summary>
  /// This represents the exception that is thrown when there occurs an exception during
  /// page initialization.
  /// </summary>
  public class PageInitializationException : Exception
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PageInitializationException" /> class.
    /// </summary>
    /// <param name="pageName">
    /// The name of the View that triggered the exception.
    /// </param>
    /// <param name="innerException">
    /// Original exception containing general error information.
    /// </param>
    public PageInitializationException(string pageName, Exception innerException)
      : base(CreateErrorMessage(pageName, innerException), innerException)
    {
    }

    #region Helpers
    /// <summary>
    /// Static because it is evaluated before the base constructor runs. Example: page "Home", inner
    /// message "Timeout" gives "Initialization failed for page: Home; Error: Timeout".
    /// </summary>
    private static string CreateErrorMessage(string pageName, Exception innerException)
    {
      return $"Initialization failed for page: {pageName}; Error: {(innerException?.Message ?? "No further exception.")}";
    }
    #endregion
  }
}
