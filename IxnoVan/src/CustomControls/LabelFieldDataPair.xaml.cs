/*
 * Holds two bindable string properties, Field and Data, on a stack layout whose child views come
 * from its XAML part. Both are stored through the bindable property system, so they can be
 * data-bound and start as empty strings.
 */
using Xamarin.Forms;

namespace IxnoVan.CustomControls
{
    public partial class LabelFieldDataPair : StackLayout
    {
        public static readonly BindableProperty FieldProperty = BindableProperty.Create<LabelFieldDataPair, string>(p => p.Field, "");

        public string Field
        {
            get => (string)GetValue(FieldProperty);
            set => SetValue(FieldProperty, value);
        }

        public static readonly BindableProperty DataProperty = BindableProperty.Create<LabelFieldDataPair, string>(p => p.Data, "");

        public string Data
        {
            get => (string)GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        // Constructor
        public LabelFieldDataPair()
        {
            // Builds the child views declared in the paired XAML, so it must run before they are
            // touched.
            InitializeComponent();
        }
    }
}
