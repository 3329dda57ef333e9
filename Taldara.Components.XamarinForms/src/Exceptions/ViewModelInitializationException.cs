namespace Taldara.Components.XamarinForms.Exceptions
{
  using System;

  /// <summary>
  /// This represents the exception that is thrown when
  /// view model initialization failed.
  /// </summary>
  public class ViewModelInitializationException : Exception
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ViewModelInitializationException"/> class.
    /// </summary>
    /// <param name="pageName">
    /// The name of the View that triggered the exception.
    /// </param>
    /// <param name="innerException">
    /// Original exception containing general error information.
    /// </param>
    public ViewModelInitializationException(string pageName, Exception innerException)
      : base(CreateErrorMessage(pageName, innerException), innerException)
    {
    }

    #region Helpers
    /// <summary>
    /// Static because it is evaluated before the base constructor runs. A null pageName appears as
    /// empty text and a null inner exception as "No further exception.".
    /// </summary>
    private static string CreateErrorMessage(string pageName, Exception innerException)
    {
      return $"Initialization failed for view model of page: {pageName}; Error: {(innerException?.Message ?? "No further exception.")}";
    }
    #endregion
  }
}
