/*
 * Keeps only the numeric characters and parses them, e.g. "CH-1234" gives 1234; no digits throws
 * FormatException.
 */
using System.Linq;

namespace VALMELIN.Domain.Utilities
{
    public static class OriginHusbandryUtility
    {
        public static int ParseOriginHusbandryNumber(string originHusbandry)
        {
            return int.Parse(new string(originHusbandry.ToCharArray().Where(char.IsNumber).ToArray()));
        }
    }
}
