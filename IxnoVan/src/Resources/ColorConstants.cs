/*
 * Shares three colors across the app, each parsed from a hex string when the class is first used.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace IxnoVan.Resources
{
    [ExcludeFromCodeCoverage]
    public static class ColorConstants
    {
        public static Color SmartBlue = Color.FromHex("#1d1544");
        public static Color SmartBrightBlue = Color.FromHex("#edf4fa");
        public static Color SmartRed = Color.FromHex("#f5313f");
    }
}
