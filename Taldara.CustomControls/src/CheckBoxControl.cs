/*
 * Declares a bare view whose only state is IsToggled, a boolean bindable property that defaults to
 * false and binds two-way by default.
 */
using Xamarin.Forms;

namespace Taldara.CustomControls
{
    public class CheckBoxControl : View
    {
        public static readonly BindableProperty IsToggledProperty = BindableProperty.Create(
            nameof(IsToggled),
            typeof(bool),
            typeof(CheckBoxControl),
            false,
            BindingMode.TwoWay);

        public bool IsToggled
        {
            get => (bool)GetValue(IsToggledProperty);
            set => SetValue(IsToggledProperty, value);
        }
    }
}
