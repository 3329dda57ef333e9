using System;
using System.Globalization;
using Xamarin.Forms;

namespace Taldara.Components.XamarinForms.Converters
{
    /// <summary>
    /// Background color for an enabled flag: the default color when enabled, light gray when not.
    /// </summary>
    public class EnabledToColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool enabled && !enabled ? Color.LightGray : Color.Default;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
