/*
 * Extends the Xamarin.Forms Switch with two bindable string properties, TextOn and TextOff,
 * defaulting to "On" and "Off"; each property's change callback writes the new value back through
 * its CLR setter.
 */
using Xamarin.Forms;

namespace Taldara.CustomControls
{
  public class SwitchControl : Switch
  {
    /// <summary>
    /// OneWay by default, so a bound source updates this property but changes here are not pushed
    /// back to the source.
    /// </summary>
    public static readonly BindableProperty TextOnProperty =
            BindableProperty.Create("TextOn", typeof(string), typeof(SwitchControl), "On", BindingMode.OneWay, null, TextOnPropertyChanged);

    public static readonly BindableProperty TextOffProperty =
            BindableProperty.Create("TextOff", typeof(string), typeof(SwitchControl), "Off", BindingMode.OneWay, null, TextOffPropertyChanged);

    /// <summary>
    /// The as cast turns any non-string value into null before it is stored again with SetValue.
    /// </summary>
    private static void TextOnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
      ((SwitchControl)bindable).TextOn = newValue as string;
    }

    private static void TextOffPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
      ((SwitchControl)bindable).TextOff = newValue as string;
    }

    public string TextOn
    {
      get { return (string)GetValue(TextOnProperty); }
      set { SetValue(TextOnProperty, value); }
    }

    public string TextOff
    {
      get { return (string)GetValue(TextOffProperty); }
      set { SetValue(TextOffProperty, value); }
    }

  }
}
