using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace IxnoVan.Converters
{
    /// <summary>
    /// Turns a base64-encoded picture (such as a label logo) into an ImageSource; empty gives none.
    /// </summary>
    public class Base64StringToImageSource : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string base64) || string.IsNullOrWhiteSpace(base64))
                return null;
            var bytes = System.Convert.FromBase64String(base64);
            return ImageSource.FromStream(() => new MemoryStream(bytes));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
