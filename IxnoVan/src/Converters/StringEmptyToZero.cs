using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxnoVan.Converters
{
    /// <summary>
    /// Hands a number to an entry as text; an emptied entry goes back as "0".
    /// </summary>
    public class StringEmptyToZero : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            System.Convert.ToString(value, culture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            string.IsNullOrWhiteSpace(value as string) ? "0" : value;
    }
}
