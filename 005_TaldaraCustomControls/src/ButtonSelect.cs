using System.Windows.Input;
using Xamarin.Forms;

namespace Taldara.CustomControls
{
    /// <summary>
    /// A button that shows the current selection as its text; a tap runs TapCommand, which lets the
    /// user pick a new selection.
    /// </summary>
    public class ButtonSelect : Button
    {
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(
            nameof(TapCommand),
            typeof(ICommand),
            typeof(ButtonSelect),
            null,
            propertyChanged: (bindable, oldValue, newValue) => ((ButtonSelect)bindable).Command = (ICommand)newValue);

        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }
    }
}
