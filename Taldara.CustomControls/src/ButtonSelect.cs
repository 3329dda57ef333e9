using System.Windows.Input;
using Xamarin.Forms;

namespace Taldara.CustomControls
{
    /// <summary>
    /// A tappable field that shows the current selection as its text, with the list arrow beside
    /// it; a tap runs TapCommand when the command can execute at that moment, which lets the user
    /// pick a new selection.
    /// </summary>
    public class ButtonSelect : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text),
            typeof(string),
            typeof(ButtonSelect),
            string.Empty);

        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(
            nameof(TapCommand),
            typeof(ICommand),
            typeof(ButtonSelect));

        public ButtonSelect()
        {
            // The tap gesture checks the command's can-execute at each tap.
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(TapCommand), source: this));
            GestureRecognizers.Add(tap);

            var label = new Label
            {
                Margin = new Thickness(5, 10),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                MaxLines = 2,
            };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));

            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
                Children = { label, new Image { HorizontalOptions = LayoutOptions.EndAndExpand, Source = "ic_ListItem.png" } },
            };
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }
    }
}
