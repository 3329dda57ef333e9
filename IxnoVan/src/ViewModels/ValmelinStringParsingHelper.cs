/*
 * Parses a string to int, throwing a plain Exception for input int.TryParse rejects, such as
 * "12a".
 */
using System;

namespace IxnoVan.ViewModels
{
    internal static class ValmelinStringParsingHelper
    {
        internal static int ParseValmelinNumberString(string valmelinNumber)
        {
            if (!int.TryParse(valmelinNumber, out var output))
                throw new Exception();

            return output;
        }
    }
}
