using System.Linq;

namespace VALMELIN.Barcode
{
    /// <summary>
    /// Ear tag numbers: a two-letter country code and a twelve-digit identifier, written with dots
    /// after the 3rd, 7th and 11th digit, e.g. "CH" and "120.0010.0101.4".
    /// </summary>
    public static class VALMELINBarcodeScannerUtil
    {
        public const int IdentifierDigits = 12;

        /// <summary>
        /// The country code followed by the identifier's digits, without dots or spaces.
        /// </summary>
        public static string GetCompleteIdentifier(string countryCode, string identifier)
        {
            return (countryCode ?? string.Empty) + new string((identifier ?? string.Empty).Where(char.IsDigit).ToArray());
        }

        public static bool IsValidEarTagBarcode(string completeIdentifier, string countryCode)
        {
            if (string.IsNullOrEmpty(completeIdentifier) || countryCode == null || countryCode.Length != 2
                || !countryCode.All(char.IsLetter) || !completeIdentifier.StartsWith(countryCode))
            {
                return false;
            }

            var digits = completeIdentifier.Substring(2);
            return digits.Length == IdentifierDigits && digits.All(char.IsDigit);
        }

        /// <summary>
        /// Writes the digits with the dots of an ear tag identifier: "120001001014" gives
        /// "120.0010.0101.4".
        /// </summary>
        public static string FormatIdentifier(string digits)
        {
            if (digits.Length != IdentifierDigits)
            {
                return digits;
            }

            return $"{digits.Substring(0, 3)}.{digits.Substring(3, 4)}.{digits.Substring(7, 4)}.{digits.Substring(11)}";
        }
    }
}
