using System;
using System.Globalization;
using Xamarin.Forms;

namespace Taldara.Components.XamarinForms.Converters
{
    /// <summary>
    /// Text color for an enabled flag: the default color when enabled, gray when not.
    /// </summary>
    public class EnabledToTextColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool enabled && !enabled ? Color.Gray : Color.Default;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
