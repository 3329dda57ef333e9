/*
 * Provides a content view with three bindable properties: text, a command and an image. Each has a
 * change callback that writes the new value back through its CLR setter. The constructor fills in
 * an embedded resource image when no image source is set, so the control shows an icon before any
 * binding arrives.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Xamarin.Forms;

namespace IxnoVan.CustomControls
{
    [ExcludeFromCodeCoverage]
    public class PickerButton : ContentView
    {
        // Constructor
        public PickerButton()
        {
            // ImageSourceProperty defaults to null, so a new instance always takes the resource
            // image here. A value set later from XAML or a binding replaces it.
            if (this.ImageSource == null)
            {
                this.ImageSource = ImageSource.FromResource("ic_ListItem.png");
            }
        }

        #region PROPERTY ***** TEXT *****
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text),
            typeof(string),
            typeof(PickerButton),
            string.Empty,
            propertyChanged: TextPropertyChanged);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// Writing newValue back through the setter stores a value equal to the current one, so the
        /// bindable property system raises no further change and the callback does not recurse.
        /// </summary>
        private static void TextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((PickerButton)bindable).Text = newValue as string;
        }
        #endregion

        #region COMMAND Button
        /// <summary>
        /// The default is null, meaning no command is attached until one is bound or assigned.
        /// </summary>
        public static readonly BindableProperty ButtonCommandProperty = BindableProperty.Create(
            nameof(ButtonCommand),
            typeof(ICommand),
            typeof(PickerButton),
            null,
            propertyChanged: ButtonCommandPropertyChanged);

        public ICommand ButtonCommand
        {
            get => (ICommand)GetValue(ButtonCommandProperty);
            set => SetValue(ButtonCommandProperty, value);
        }

        private static void ButtonCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((PickerButton)bindable).ButtonCommand = newValue as ICommand;
        }
        #endregion

        #region PROPERT ImageSource
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(
            nameof(ImageSource),
            typeof(ImageSource),
            typeof(PickerButton),
            null,
            propertyChanged: ImageSourcePropertyChanged);

        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        private static void ImageSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((PickerButton)bindable).ImageSource = newValue as ImageSource;
        }
        #endregion

    }
}
