namespace Taldara.Components.XamarinForms.ViewModel
{
  using System.Threading.Tasks;

  /// <summary>
  /// Represents a view model that can be initialized without being aware of
  /// its binding context. This interface aids in connecting view models
  /// to their detail view before the view model gets initialized.
  /// </summary>
  public interface IInitializableWithBindingContextAsync
  {
    /// <summary>
    /// Initializes the view model after binding context is already set. This
    /// method allows for connecting a view model to its detail view before initialization.
    /// </summary>
    /// <param name="bindingContext">
    /// Context object (often the detail view).
    /// </param>
    /// <returns>
    /// An awaitable task.
    /// </returns>
    Task InitializeWithBindingContextAsync(object bindingContext);
  }
}
