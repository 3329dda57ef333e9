// Stand-in for Xamarin.CommunityToolkit's converters that the XAML uses as markup extensions
// ({xct:IsNullConverter}) and the code creates.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Converters")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Behaviors")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.UI.Views")]

namespace Xamarin.CommunityToolkit.Converters
{
    public abstract class OneWayConverter : IValueConverter, IMarkupExtension<IValueConverter>
    {
        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException("Only one way bindings are supported with this converter");

        public IValueConverter ProvideValue(IServiceProvider serviceProvider) => this;

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => this;
    }

    public class ListIsNullOrEmptyConverter : OneWayConverter
    {
        /// <summary>
        /// A non-null value that is not a list gives true in this stub, unlike
        /// Xamarin.CommunityToolkit, which throws.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => !(value is IEnumerable list && list.Cast<object>().Any());
    }

    public class IsNullConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value == null;
    }

    public class IsNotNullConverter : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value != null;
    }
}
