namespace Taldara.Components.XamarinForms
{
  using System.Threading.Tasks;

  using Xamarin.Forms;

  /// <summary>
  /// Provides views that are attached to an invisible overlay attached to the
  /// root view of the application.
  /// </summary>
  public interface IPlatformOverlay
  {
    /// <summary>
    /// Gets the width.
    /// </summary>
    double Width { get; }

    /// <summary>
    /// Gets the height.
    /// </summary>
    double Height { get; }

    /// <summary>
    /// Creates the non-modal layout that gets attached to the parent overlay.
    /// </summary>
    /// <typeparam name="TLayout">
    /// The type of the layout that will be created. 
    /// </typeparam>
    /// <returns>
    /// The layout created by this method.
    /// </returns>
    Task<TLayout> CreateNonModalLayout<TLayout>() where TLayout : Layout<View>, new();

    /// <summary>
    /// Creates a modal layout.
    /// </summary>
    /// <typeparam name="TLayout">
    /// The kind of layout that will be created. 
    /// </typeparam>
    /// <returns>
    /// The layout created by this method.
    /// </returns>
    Task<TLayout> CreateModalLayout<TLayout>() where TLayout : Layout<View>, new();

    /// <summary>
    /// Asynchronously adds a view to the existing overlay.
    /// </summary>
    /// <param name="view">
    /// The view to be added to the overlay.
    /// </param>
    /// <param name="fullscreen">
    /// Flag indicating whether the view should be displayed in full screen mode.
    /// </param>
    /// <returns>
    /// An awaitable task.
    /// </returns>
    Task AddAsync(View view, bool fullscreen = false);

    /// <summary>
    /// Asynchronously removes a view from the overlay.
    /// </summary>
    /// <param name="view">
    /// The view that will be removed from the overlay.
    /// </param>
    /// <returns>
    /// An awaitable task.
    /// </returns>
    Task RemoveAsync(View view);
  }
}
