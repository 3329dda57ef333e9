/*
 * A reusable tappable item view: it exposes bindable text, command, font, colour and image
 * properties that its XAML Label, Image and tap gesture read by name. The constructor loads that
 * XAML and then supplies a fallback icon when no image has been set. Apart from Text, each
 * property has a change callback that stores the new value back into the same property through its
 * CLR setter.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Windows.Input;

namespace IxnoVan.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ButtonSelect : ContentView
    {
        #region Attributes

        /// <summary>
        /// The XAML binds its Label, Image and tap gesture to these properties by name through
        /// x:Reference, so renaming a property here silently breaks the matching binding path.
        /// Text is written by its binding only: a value set back from code (a change callback, as the
        /// others have, or a two-way Label) drops the page's one-way binding after the first text.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create("Text", typeof(string), typeof(ButtonSelect), string.Empty);
        /// <summary>
        /// Defaults to null, so tapping does nothing until a command is bound or assigned.
        /// </summary>
        public static readonly BindableProperty TapCommandProperty =
            BindableProperty.Create("TapCommand", typeof(ICommand), typeof(ButtonSelect), null,
            propertyChanged: TapCommandPropertyChanged);
        /// <summary>
        /// The font defaults come from Font.Default, so an instance that sets none of these renders
        /// its label with the platform's default font.
        /// </summary>
        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create("FontFamily", typeof(string), typeof(ButtonSelect), Font.Default.FontFamily,
            propertyChanged: FontFamilyPropertyChanged);
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create("FontSize", typeof(double), typeof(ButtonSelect), Font.Default.FontSize,
            propertyChanged: FontSizePropertyChanged);
        public static readonly BindableProperty FontAttributesProperty =
            BindableProperty.Create("FontAttributes", typeof(FontAttributes), typeof(ButtonSelect), Font.Default.FontAttributes,
            propertyChanged: FontAttributesPropertyChanged);
        /// <summary>
        /// Black is the text colour whenever the page sets none.
        /// </summary>
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create("TextColor", typeof(Color), typeof(ButtonSelect), Color.Black,
            propertyChanged: TextColorPropertyChanged);
        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create("ImageSource", typeof(ImageSource), typeof(ButtonSelect), null,
            propertyChanged: ImageSourcePropertyChanged);

        #endregion


        #region Properties Changed

        public String Text
        {
            get { return ((String)base.GetValue(TextProperty)); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Every change callback follows this pattern: cast the new value and assign it through the
        /// CLR setter, which calls SetValue on the same property again. With "as", a value that is
        /// not an ICommand is stored as null rather than throwing.
        /// </summary>
        static void TapCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ButtonSelect)bindable).TapCommand = newValue as ICommand;
        }
        public ICommand TapCommand
        {
            get { return ((ICommand)base.GetValue(TapCommandProperty)); }
            set { SetValue(TapCommandProperty, value); }
        }

        /// <summary>
        /// Uses a direct cast rather than "as", so the new value is passed straight through as a
        /// string.
        /// </summary>
        static void FontFamilyPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ButtonSelect)bindable).FontFamily = ((String)newValue);
        }
        public String FontFamily
        {
            get { return ((String)base.GetValue(FontFamilyProperty)); }
            set { SetValue(FontFamilyProperty, value); }
        }

        /// <summary>
        /// The boxed new value is unboxed with a direct cast to Double, so it must already be a
        /// double.
        /// </summary>
        static void FontSizePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ButtonSelect)bindable).FontSize = ((Double)newValue);
        }
        public Double FontSize
        {
            get { return ((Double)base.GetValue(FontSizeProperty)); }
            set { SetValue(FontSizeProperty, value); }
        }

        static void FontAttributesPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ButtonSelect)bindable).FontAttributes = ((FontAttributes)newValue);
        }
        public FontAttributes FontAttributes
        {
            get { return ((FontAttributes)base.GetValue(FontAttributesProperty)); }
            set { SetValue(FontAttributesProperty, value); }
        }

        /// <summary>
        /// The new value is unboxed with a direct cast to Color.
        /// </summary>
        static void TextColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ButtonSelect)bindable).TextColor = ((Color)newValue);
        }
        public Color TextColor
        {
            get { return ((Color)base.GetValue(TextColorProperty)); }
            set { SetValue(TextColorProperty, value); }
        }


        /// <summary>
        /// Like TapCommand, this uses "as", so a value that is not an ImageSource becomes null.
        /// </summary>
        static void ImageSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ButtonSelect)bindable).ImageSource = (newValue as ImageSource);
        }
        public ImageSource ImageSource
        {
            get { return ((ImageSource)base.GetValue(ImageSourceProperty)); }
            set { SetValue(ImageSourceProperty, value); }
        }

        #endregion


        #region Constructor

        public ButtonSelect()
        {
            // Must run first, because it builds the Label, Image and gesture that bind to the
            // properties above.
            InitializeComponent();

            // Property values set in page XAML or in an object initializer are applied after the
            // constructor returns. A page that supplies an image therefore replaces this fallback.
            if (ImageSource == null)
            {
                // Loads the icon as an embedded resource by its resource name, not from a file
                // path.
                ImageSource = ImageSource.FromResource("ic_ListItem.png");
            }
        }

        #endregion
    }
}
