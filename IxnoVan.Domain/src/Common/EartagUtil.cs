/*
 * Helpers for eartag numbers: a check for a "ch" prefix, and a normalizer that pads the digits to
 * twelve and puts them back after the first two characters.
 */
using System.Linq;

namespace IxnoVan.Domain.Common
{
    public static class EartagUtil
    {
        public static bool IsLocal(this string eartagNumber)
        {
            // Leading spaces and case are ignored, so " CH 123" counts as local; a null string
            // throws, since Trim is called on it.
            return eartagNumber.Trim().ToLower()
                .StartsWith("ch");
        }

        public static string ToValidatedLengthEartagNumber(this string earTagNumber)
        {
            string fixedLengthEartagNumber = earTagNumber;

            // Inputs of two characters or fewer, inputs without digits and inputs with twelve or
            // more digits come back unchanged.
            if (earTagNumber.Length > 2)
            {
                string countryCode = earTagNumber.Substring(0, 2);

                if (countryCode != null)
                {
                    //remove all alpha characters
                    string trimmedEartagNumber = new string(earTagNumber.Where(char.IsDigit).ToArray());

                    if (trimmedEartagNumber != null && !string.IsNullOrEmpty(trimmedEartagNumber))
                    {
                        int length = trimmedEartagNumber.Length;

                        // Digits inside the first two characters are counted too; for example "CH
                        // 12345" gives digits "12345" and returns "CH 000000012345", while "12345"
                        // returns "12 000000012345".
                        if (length < 12)
                        {
                            for (int i = length; i < 12; i++)
                            {
                                trimmedEartagNumber = "0" + trimmedEartagNumber;
                            }

                            fixedLengthEartagNumber = countryCode + " " + trimmedEartagNumber;
                        }
                    }
                }
            }

            return fixedLengthEartagNumber;
        }
    }
}
