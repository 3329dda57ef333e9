using System;
using System.Globalization;
using IxnoVan.Domain.Enums;
using IxnoVan.Localizations;
using IxnoVan.Utilities;
using Xamarin.Forms;

namespace IxnoVan.Converters
{
    /// <summary>
    /// Translated name of a label ear tag type.
    /// </summary>
    public class LabelEarTagTypeToNameTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is LabelEartagType type ? LocalizationUtil.GetTranslatedLabelEarTagType(type) : string.Empty;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    /// <summary>
    /// Information text of a label ear tag type: the text "lblLabelEarTagTypeInfo" + its number,
    /// empty where there is none (as the name is "lblLabelEarTagTypeName" + its number).
    /// </summary>
    public class LabelEarTagTypeToInfoTextConverter : IValueConverter
    {
        protected virtual string KeyPrefix => "lblLabelEarTagTypeInfo";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is LabelEartagType type
                ? Localized.ResourceManager.GetString(KeyPrefix + (int)type, Localized.Culture) ?? string.Empty
                : string.Empty;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    /// <summary>
    /// Information text on the amount to order of a label ear tag type ("lblLabelEarTagTypeAmountInfo" + its number).
    /// </summary>
    public class LabelEarTagTypeAmountInfoTextConverter : LabelEarTagTypeToInfoTextConverter
    {
        protected override string KeyPrefix => "lblLabelEarTagTypeAmountInfo";
    }

    /// <summary>
    /// Shows an element only when a label ear tag type is picked (a type other than Default).
    /// </summary>
    public class LabelEarTagTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is LabelEartagType type && type != LabelEartagType.Default;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
