using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxnoVan.Converters
{
    /// <summary>
    /// Colour of a breeding value given as a colour name or hex code, as ColorNameToColor.
    /// </summary>
    public class ZoBreedingColorConverter : ColorNameToColor
    {
    }
}
