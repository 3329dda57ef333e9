using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Taldara.CustomControls
{
    /// <summary>
    /// A Xamarin.Forms Element displaying a typical horizontal pair Label: Value
    /// </summary>
    /// <seealso cref="Xamarin.Forms.StackLayout" />
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabelFieldDataPair : StackLayout
    {
        #region Bindable Properties
        /// <value>
        /// Bindable property for the Field text.
        /// </value>
        public static readonly BindableProperty FieldProperty =
            BindableProperty.Create(nameof(Field), typeof(string), typeof(LabelFieldDataPair), string.Empty, BindingMode.TwoWay,
                                    propertyChanged: FieldPropertyChanged);

        /// <value>
        /// Bindable property for the Data text.
        /// </value>
        public static readonly BindableProperty DataProperty =
            BindableProperty.Create(nameof(Data), typeof(string), typeof(LabelFieldDataPair), string.Empty, BindingMode.TwoWay,
                                    propertyChanged: DataPropertyChanged);

        private static void FieldPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var labelFieldData = bindable as LabelFieldDataPair;
            // Writes back the value the property already holds. A new value that is not a string
            // arrives here as null.
            labelFieldData.Field = newValue as string;
        }
        /// <value>
        /// Field to be displayed in the label.
        /// </value>
        public string Field
        {
            // lblField binds its Text here through x:Reference stkMain, so each change shows in
            // the left label. It starts as an empty string, not null, and TwoWay lets a page
            // binding receive changes.
            get => (string)GetValue(FieldProperty);
            set => SetValue(FieldProperty, value);
        }

        private static void DataPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var labelFieldData = bindable as LabelFieldDataPair;
            // Mirrors the Field callback.
            labelFieldData.Data = newValue as string;
        }
        #endregion Bindable Properties

        /// <value>
        /// Data or text to be shown in the text.
        /// </value>
        public string Data
        {
            // lblData, pinned to the row's end, binds its Text here the same way as Field.
            get => (string)GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelFieldDataPair"/> class.
        /// </summary>
        public LabelFieldDataPair() => InitializeComponent();

    }
}
