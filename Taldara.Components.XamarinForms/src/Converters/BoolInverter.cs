using System;
using System.Globalization;
using Xamarin.Forms;

namespace Taldara.Components.XamarinForms.Converters
{
    /// <summary>
    /// Turns true into false and back, in both directions; a value that is not a bool counts as false.
    /// </summary>
    public class BoolInverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            !(value is bool b && b);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            Convert(value, targetType, parameter, culture);
    }
}
