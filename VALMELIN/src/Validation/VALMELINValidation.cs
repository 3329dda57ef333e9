/*
 * Checks husbandry identifiers. IsValidHusbandry removes dots and requires exactly CipherCount
 * characters that parse as a 64-bit integer. It then passes the digits to IsValidChecksum, where
 * the last digit must equal a weighted check digit computed over the rest.
 */
namespace VALMELIN.Validation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
   
    public class VALMELINValidation:ITVDValidation
    {
        public VALMELINValidation()
        {
            // Default length of seven digits, check digit included; callers can set CipherCount to
            // accept another length.
            this.CipherCount = 7;   
        }

        public int CipherCount { get; set; }

        public bool IsValidHusbandry(string completeIdentifier)
        {
            var lenientIdent = completeIdentifier.Replace(".", "");
            if (lenientIdent.Length != this.CipherCount) return false;

            try
            {
                Convert.ToInt64(lenientIdent);
            }
            catch (FormatException)
            {
                return false;
            }

            if (this.IsValidChecksum(lenientIdent) == false) return false;

            return true;
        }

        public bool IsValidChecksum(string barcode)
        {
            var checksum = (int)Char.GetNumericValue(barcode[barcode.Length - 1]);
            barcode = barcode.Remove(barcode.Length - 1);
            var barcodeValues = new List<int>();

            barcodeValues.AddRange(barcode.ToCharArray().Select(c => (int)Char.GetNumericValue(c)));

            var factoredOne = barcodeValues.Where((x, i) => i % 2 == 0).ToList();
            var factoredTwo = barcodeValues.Where((x, i) => i % 2 == 1).ToList();
            // Digits at even positions weigh 1 and those at odd positions weigh 3. For 123456 the
            // sum is 9 + 3 × 12 = 45, so the check digit is 5 and 1234565 passes.
            var total = factoredOne.Sum() + 3 * factoredTwo.Sum();
            var sub = 10 - total % 10;
            // A total that is a multiple of 10 gives 10 here, which maps to the check digit 0.
            if (sub == 10)
            {
                sub = 0;
            }

            return sub == checksum;

        }
    }
}
