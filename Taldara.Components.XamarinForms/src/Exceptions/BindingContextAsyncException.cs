namespace Taldara.Components.XamarinForms.Exceptions
{
  using System;

  /// <summary>
  /// This represents the exception that is thrown when there occurs an exception during
  /// setting the binding context asynchronously.
  /// </summary>
  public class BindingContextAsyncException : Exception
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="BindingContextAsyncException" /> class.
    /// </summary>
    /// <param name="pageName">
    /// The name of the View that triggered the exception.
    /// </param>
    /// <param name="innerException">
    /// Original exception containing general error information.
    /// </param>
    public BindingContextAsyncException(string pageName, Exception innerException)
      : base(CreateErrorMessage(pageName, innerException), innerException)
    {
    }

    #region Helpers
    /// <summary>
    /// Must be static because it is called in the base constructor call. Example: page "Home" and
    /// inner message "Timeout" give "...page Home failed; Error: Timeout".
    /// </summary>
    private static string CreateErrorMessage(string pageName, Exception innerException)
    {
      return
        $"Setting the binding context asynchronously for view model of page {pageName} failed; Error: " +
        $"{(innerException?.Message ?? "No further exception.")}";
    }
    #endregion
  }
}
