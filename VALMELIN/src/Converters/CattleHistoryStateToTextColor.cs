using System;
using System.Globalization;
using VALMELIN.AnimalTracing;
using Xamarin.Forms;

namespace VALMELIN.Converters
{
    /// <summary>
    /// Colours an animal's texts by its history state: faulty data red, data not yet checked
    /// orange, everything else black. Takes the state or its number.
    /// </summary>
    public class CattleHistoryStateToTextColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || !Enum.IsDefined(typeof(CattleHistoryState), value is CattleHistoryState ? value : System.Convert.ToInt32(value)))
            {
                return Color.Black;
            }

            switch ((CattleHistoryState)System.Convert.ToInt32(value))
            {
                case CattleHistoryState.Faulty:
                    return Color.Red;
                case CattleHistoryState.ProvisionallyOk:
                    return Color.Orange;
                default:
                    return Color.Black;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
