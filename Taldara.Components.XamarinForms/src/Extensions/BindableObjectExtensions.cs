namespace Taldara.Components.XamarinForms.Extensions
{
  using Taldara.Components.XamarinForms.Utilities;

  using Xamarin.Forms;
  /// <summary>
  /// The bindable object extensions.
  /// </summary>
  public static class BindableObjectExtensions
  {
    /// <summary>
    /// The get tags.
    /// </summary>
    /// <param name="bindableObj">
    /// The bindable obj.
    /// </param>
    /// <returns>
    /// Gets the tags value for bindable object.
    /// </returns>
    public static string GetTags(this BindableObject bindableObj)
    {
      // Exposes the Append tags getter with extension syntax, so both call forms read the same
      // value.
      return Append.GetTags(bindableObj);
    }

    /// <summary>
    /// The set tags.
    /// </summary>
    /// <param name="bindableObj">
    /// The bindable obj.
    /// </param>
    /// <param name="tags">
    /// The tags.
    /// </param>
    public static void SetTags(this BindableObject bindableObj, string tags)
    {
      // Writes through Append, so values set here are visible through Append.GetTags as well.
      Append.SetTags(bindableObj, tags);
    }
  }
}
