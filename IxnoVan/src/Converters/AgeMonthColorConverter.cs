using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxnoVan.Converters
{
    /// <summary>
    /// Colours an animal's age in months: red when the bound value is an alert (true), else dim gray.
    /// </summary>
    public class AgeMonthColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool alert && alert ? Color.Red : Color.DimGray;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
