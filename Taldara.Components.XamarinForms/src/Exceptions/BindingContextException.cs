namespace Taldara.Components.XamarinForms.Exceptions
{
  using System;

  /// <summary>
  /// This represents the exception that is thrown when setting the binding context
  /// fails.
  /// </summary>
  public class BindingContextException : Exception
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="BindingContextException" /> class.
    /// </summary>
    /// <param name="pageName">
    /// The name of the View that triggered the exception.
    /// </param>
    /// <param name="innerException">
    /// Original exception containing general error information.
    /// </param>
    public BindingContextException(string pageName, Exception innerException)
      : base(CreateErrorMessage(pageName, innerException), innerException)
    {
    }

    #region Helpers
    /// <summary>
    /// Static because it runs in the base constructor call. A null inner exception puts "No further
    /// exception." where its message would stand.
    /// </summary>
    private static string CreateErrorMessage(string pageName, Exception innerException)
    {
      return $"Setting the binding context for view model of page {pageName} failed; Error: " +
        $"{(innerException?.Message ?? "No further exception.")}";
    }
    #endregion
  }
}
