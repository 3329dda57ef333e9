using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.CustomControls
{
    /// <summary>
    /// Class CheckBoxControl.
    /// Inherits from <see cref="Xamarin.Forms.ContentView" />
    /// </summary>
    /// <seealso cref="Xamarin.Forms.ContentView" />
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckBoxControl : ContentView
    {
        #region PROPERTIES

        /// <summary>
        /// The text property
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(propertyName: nameof(Text),
                                                                                       returnType: typeof(string),
                                                                                       declaringType: typeof(CheckBoxControl),
                                                                                       defaultValue: null,
                                                                                       defaultBindingMode: BindingMode.OneWay,
                                                                                       propertyChanged: (bindable, oldValue, newValue) => ((CheckBoxControl)bindable).textLabel.Text = (string)newValue);

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text
        {
            // The default is null, and the callback is not raised for it, so textLabel stays empty
            // until Text is set.
            get => ((string)(GetValue(TextProperty)));
            set => SetValue(TextProperty, value);
        }


        /// <summary>
        /// The font size property
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(propertyName: nameof(FontSize),
                                                                                           returnType: typeof(double),
                                                                                           declaringType: typeof(CheckBoxControl),
                                                                                           defaultValue: Device.GetNamedSize(NamedSize.Default,
                                                                                                                             typeof(Xamarin.Forms.Label)),
                                                                                           defaultBindingMode: BindingMode.OneWay,
                                                                                           propertyChanged: (bindable, oldValue, newValue) =>
                                                                                           {
                                                                                               var control = (CheckBoxControl)bindable;
                                                                                               // This sizes only the box glyph, not the caption.
                                                                                               // Until FontSize is set, boxLabel keeps its own
                                                                                               // default size, because the callback is not raised
                                                                                               // for the default.
                                                                                               control.boxLabel.FontSize = (double)newValue;
                                                                                           }
            );

        /// <summary>
        /// Gets or sets the size of the font.
        /// </summary>
        /// <value>The size of the font.</value>
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }


        /// <summary>
        /// The is checked property
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(propertyName: nameof(IsChecked),
                                                                                            returnType: typeof(bool),
                                                                                            declaringType: typeof(CheckBoxControl),
                                                                                            defaultValue: default(bool),
                                                                                            defaultBindingMode: BindingMode.TwoWay,
                                                                                            propertyChanged: (bindable, oldValue, newValue) =>
                                                                                            {
                                                                                                var control = (CheckBoxControl)bindable;
                                                                                                // These two glyphs only render correctly in the
                                                                                                // FontFamily set on boxLabel in the XAML. The
                                                                                                // unchecked glyph must match the one the constructor
                                                                                                // sets.
                                                                                                control.boxLabel.Text = (bool)newValue ? "\uf046" : "\uf096";
                                                                                                // This is raised only when IsChecked actually
                                                                                                // changes, because setting an equal value does not
                                                                                                // call the property callback. It is raised for taps
                                                                                                // and for binding or code assignments alike, after
                                                                                                // the new value is stored. A null check allows
                                                                                                // having no subscribers.
                                                                                                control.CheckedChanged?.Invoke(control, (bool)newValue);
                                                                                            }
                                                                                           );

        /// <summary>
        /// Gets or sets a value indicating whether this instance is checked.
        /// </summary>
        /// <value><c>true</c> if this instance is checked; otherwise, <c>false</c>.</value>
        public bool IsChecked
        {
            get => ((bool)(GetValue(IsCheckedProperty)));
            set => SetValue(IsCheckedProperty, value);
        }


        /// <summary>
        /// The is check box position left property
        /// </summary>
        public static readonly BindableProperty IsCheckBoxPositionLeftProperty = BindableProperty.Create(propertyName: nameof(IsCheckBoxPositionLeft),
                                                                                            returnType: typeof(bool),
                                                                                            declaringType: typeof(CheckBoxControl),
                                                                                            defaultValue: true,
                                                                                            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Gets or sets a value indicating whether this instance is check box position left.
        /// </summary>
        /// <value><c>true</c> if this instance is check box position left; otherwise, <c>false</c>.</value>
        public bool IsCheckBoxPositionLeft
        {
            // There is no property callback here. The XAML DataTriggers read this value and swap
            // the Grid.Column of both labels, so the box and caption always sit in opposite
            // columns.
            get => ((bool)(GetValue(IsCheckBoxPositionLeftProperty)));
            set => SetValue(IsCheckBoxPositionLeftProperty, value);
        }


        #endregion


        #region EVENTS

        /// <summary>
        /// Occurs when [checked changed].
        /// </summary>
        public event EventHandler<Boolean> CheckedChanged;

        #endregion


        #region CONSTRUCTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckBoxControl"/> class.
        /// </summary>
        public CheckBoxControl()
        {
            // This creates boxLabel and textLabel, which the property callbacks write to.
            InitializeComponent();

            // The property callback is not raised for the default value false, so the unchecked
            // glyph is set here. Without it the box stays blank until the first toggle. This must
            // follow InitializeComponent, because boxLabel does not exist before it.
            boxLabel.Text = "\uf096";
        }

        #endregion


        #region EVENTS HANDLERS

        /// <summary>
        /// Called when [check box tapped].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnCheckBoxTapped(object sender, EventArgs e)
        {
            // A tap anywhere on the control toggles it. Going through SetValue updates the glyph,
            // raises CheckedChanged and, with the two-way default, pushes the value back to a
            // bound source.
            this.IsChecked = !this.IsChecked;
        }

        #endregion
    }
}
