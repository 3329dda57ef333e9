using Xamarin.Forms;

namespace Taldara.Components.XamarinForms.Utilities
{
    /// <summary>
    /// Attached properties that add information to any element, e.g. Tags="DoneButton" asks the
    /// platform for a done button on an entry's keyboard.
    /// </summary>
    public static class Append
    {
        public static readonly BindableProperty TagsProperty =
            BindableProperty.CreateAttached("Tags", typeof(string), typeof(Append), null);

        public static string GetTags(BindableObject bindable) => (string)bindable.GetValue(TagsProperty);

        public static void SetTags(BindableObject bindable, string tags) => bindable.SetValue(TagsProperty, tags);
    }
}
