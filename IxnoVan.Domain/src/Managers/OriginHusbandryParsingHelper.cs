/*
 * Keeps only the numeric characters and parses them, so "AT-123 456" becomes 123456.
 */
using System.Linq;

namespace IxnoVan.Domain.Managers
{
    internal static class OriginHusbandryParsingHelper
    {
        internal static int ParseOriginHusbandryNumber(string originHusbandry)
        {
            // A string with no digits, or with a number too large for an int, makes int.Parse
            // throw.
            return int.Parse(new string(originHusbandry.ToCharArray().Where(char.IsNumber).ToArray()));
        }
    }
}
