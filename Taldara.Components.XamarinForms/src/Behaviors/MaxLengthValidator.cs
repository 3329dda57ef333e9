namespace Taldara.Components.XamarinForms.Behaviors
{
  using Xamarin.Forms;
  /// <summary>
  /// Behavior class for specifying the MaxLength of the entry control.
  /// </summary>
  public class MaxLengthValidator : Behavior<Entry>
  {
    /// <summary>
    /// Identifies the MaxLength bindable property.
    ///</summary>
    public static readonly BindableProperty MaxLengthProperty =
      BindableProperty.Create(
        "MaxLength", typeof(int), typeof(MaxLengthValidator), default(int));

    /// <summary>
    /// Gets or sets the MaxLength value.
    /// </summary>
    public int MaxLength
    {
      get
      {
        return (int)GetValue(MaxLengthProperty);
      }
      set
      {
        SetValue(MaxLengthProperty, value);
      }
    }

    /// <summary>
    /// Aids in extending the functionality of a target UI element.
    /// </summary>
    /// <param name="bindable">Entry control on which attachment will be attempted.</param>
    protected override void OnAttachedTo(Entry bindable)
    {
      // The handler is removed again in OnDetachingFrom, so a detached behavior stops trimming the
      // entry.
      bindable.TextChanged += bindable_TextChanged;
    }

    /// <summary>
    /// Occurs when the value of an entry control's text property is changed.
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">Text changed arguments.</param>
    private void bindable_TextChanged(object sender, TextChangedEventArgs e)
    {
      // Null or empty text is left unchanged.
      if (e.NewTextValue != null && e.NewTextValue.Length > 0)
      {
        // Excess text is cut off, e.g. MaxLength 5 turns "abcdefg" into "abcde". Setting Text
        // raises TextChanged again, but that pass is within the limit and stops. With the default
        // MaxLength of 0 any non-empty text is cleared.
        if (e.NewTextValue.Length > MaxLength)
        {
          ((Entry)sender).Text = e.NewTextValue.Substring(0, MaxLength);
        }
      }
      
    }

    /// <summary>
    /// Stop providing behaviors for a specific target.
    /// </summary>
    /// <param name="bindable">Entry control being detached.</param>
    protected override void OnDetachingFrom(Entry bindable)
    {
      // Unsubscribing is needed because the entry would otherwise keep invoking this behavior.
      bindable.TextChanged -= bindable_TextChanged;
    }
  }
}
