using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxnoVan.Converters
{
    /// <summary>
    /// Shows a number in an entry, zero as an empty entry; empty or unreadable text goes back as zero.
    /// </summary>
    public class ZeroToStringEmpty : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value == null || System.Convert.ToDouble(value, culture) == 0 ? string.Empty : System.Convert.ToString(value, culture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var type = Nullable.GetUnderlyingType(targetType) ?? targetType;
            return double.TryParse(value as string, NumberStyles.Any, culture, out var number)
                ? System.Convert.ChangeType(number, type, culture)
                : System.Convert.ChangeType(0, type, culture);
        }
    }
}
