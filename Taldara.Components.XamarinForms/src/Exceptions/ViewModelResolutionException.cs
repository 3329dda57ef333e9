namespace Taldara.Components.XamarinForms.Exceptions
{
  using System;

  /// <summary>
  /// This represents the exception that is thrown when view model resolution from
  /// the DI container failed.
  /// </summary>
  public class ViewModelResolutionException : Exception
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ViewModelResolutionException" /> class.
    /// </summary>
    /// <param name="pageName">
    /// The name of the View that triggered the exception.
    /// </param>
    /// <param name="innerException">
    /// Original exception containing general error information.
    /// </param>
    public ViewModelResolutionException(string pageName, Exception innerException)
      : base(CreateErrorMessage(pageName, innerException), innerException)
    {
    }

    #region Helpers
    /// <summary>
    /// Static because it is evaluated before the base constructor runs. Example: page "Home", inner
    /// message "Not registered" gives "...view model of page: Home; Error: Not registered".
    /// </summary>
    private static string CreateErrorMessage(string pageName, Exception innerException)
    {
      return $"Instance resolution failed for view model of page: {pageName}; Error: {(innerException?.Message ?? "No further exception.")}";
    }
    #endregion
  }
}
