using System;
using System.Globalization;
using Xamarin.Forms;

namespace VALMELIN.Converters
{
    /// <summary>
    /// Hides an element whose bound value is null or an empty text; any other value shows it.
    /// </summary>
    public class EmptyValueToVisibility : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value != null && !(value is string text && string.IsNullOrWhiteSpace(text));

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
