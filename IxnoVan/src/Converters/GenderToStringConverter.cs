using System;
using System.Globalization;
using VALMELIN.Utilities;
using Xamarin.Forms;

namespace IxnoVan.Converters
{
    /// <summary>
    /// The translated name of an animal's gender (Female 1, Male 2); null or unknown gives an empty text.
    /// </summary>
    public class GenderToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value == null ? string.Empty : LocalizationUtil.GetGender((VALMELIN.AnimalTracing.Gender)System.Convert.ToInt32(value));

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
