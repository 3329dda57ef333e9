using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxnoVan.Converters
{
    /// <summary>
    /// Bold for an age in months that is an alert (true), else no attributes.
    /// </summary>
    public class AgeMonthFontAttributeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool alert && alert ? FontAttributes.Bold : FontAttributes.None;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
