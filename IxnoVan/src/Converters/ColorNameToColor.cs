using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxnoVan.Converters
{
    /// <summary>
    /// Turns a colour name ("Red") or hex code ("#FF0000") into a Color; empty or unknown gives Color.Default.
    /// </summary>
    public class ColorNameToColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string name) || string.IsNullOrWhiteSpace(name))
                return Color.Default;
            try
            {
                return new ColorTypeConverter().ConvertFromInvariantString(name.Trim());
            }
            catch (InvalidOperationException)
            {
                return Color.Default;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
