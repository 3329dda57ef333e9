namespace Taldara.Components.XamarinForms.Extensions
{
  using System;
  using System.Threading.Tasks;

  using Xamarin.Forms;

  /// <summary>
  /// Extends the WebView control with commands to interact with javascript.
  /// </summary>
  public static class WebViewExtensions
  {
    #region SetJavascriptEvaluator

    /// <summary>
    /// Registers a function that executes code in a page using javascript.
    /// </summary>
    /// <param name="webView">
    /// The web view on which the function will be performed.
    /// </param>
    /// <param name="evaluator">
    /// The evaluator.
    /// </param>
    public static void SetJavascriptEvaluator(this WebView webView, Func<string, Task<string>> evaluator)
    {
      // A null target throws InvalidOperationException, not ArgumentNullException.
      if (webView == null)
      {
        throw new InvalidOperationException("Target of SetJavascriptEvaluator is null.");
      }

      // Passing null removes the evaluator, after which RunJSAsync throws until a new one is set.
      if (evaluator == null)
      {
        webView.ClearValue(JavascriptEvaluatorProperty);
      }
      else
      {
        webView.SetValue(JavascriptEvaluatorProperty, evaluator);
      }
    } 
    #endregion

    #region RunJSAsync

    /// <summary>
    /// Evaluates some javascript code on a web view page.
    /// </summary>
    /// <param name="webView">
    /// The web view page on which the javascript will be evaluated.
    /// </param>
    /// <param name="script">
    /// The script.
    /// </param>
    /// <returns>
    /// The <see cref="Task"/>.
    /// </returns>
    /// <exception cref="InvalidOperationException">
    /// Throws an exception when web view is null.
    /// </exception>
    /// <exception cref="OperationCanceledException">
    /// Throws an exception when the javascript callback is null.
    /// </exception>
    public static async Task<string> RunJSAsync(this WebView webView, string script)
    {
      if (webView == null)
      {
        throw new InvalidOperationException("Target of RunJSAsync is null.");
      }

      // The evaluator is stored per web view as an attached property, so each web view needs its
      // own registration through SetJavascriptEvaluator.
      var evaluator = webView.GetValue(JavascriptEvaluatorProperty) as Func<string, Task<string>>;

      if (evaluator == null)
      {
        // A missing evaluator is reported as OperationCanceledException, so callers catching
        // cancellation also catch this case.
        throw new OperationCanceledException("Javascript evaluator was not set.");
      }

      return await evaluator(script);
    } 
    #endregion

    /// <summary>
    /// Attached property with a null default, so an unregistered web view has no evaluator.
    /// </summary>
    private static readonly BindableProperty JavascriptEvaluatorProperty =
      BindableProperty.CreateAttached(
        "JavascriptEvaluator", typeof(Func<string, Task<string>>), typeof(WebViewExtensions), null, BindingMode.OneWay);
  }
}
