namespace Taldara.Components.XamarinForms.Exceptions
{
  using System;

  /// <summary>
  /// This represents the exception that is thrown when there occurs an exception during
  /// service resolution.
  /// </summary>
  public class PageResolutionException : Exception
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PageResolutionException" /> class.
    /// </summary>
    /// <param name="pageName">
    /// The name of the View that triggered the exception.
    /// </param>
    /// <param name="innerException">
    /// Original exception containing general error information.
    /// </param>
    public PageResolutionException(string pageName, Exception innerException)
      : base(CreateErrorMessage(pageName, innerException), innerException)
    {
    }

    #region Helpers
    /// <summary>
    /// Static because it is evaluated before the base constructor runs. A null inner exception
    /// yields "No further exception." instead of a message.
    /// </summary>
    private static string CreateErrorMessage(string pageName, Exception innerException)
    {
      return $"Instance resolution failed for page: {pageName}; Error: {(innerException?.Message ?? "No further exception.")}";
    }
    #endregion
  }
}
