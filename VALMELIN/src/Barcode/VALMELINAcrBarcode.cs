/*
 * Scans one barcode through the platform scanner and classifies it as an ear tag number, a
 * husbandry number or neither. ReadBarcode normalises the text, then checks the ear tag form with
 * VALMELINBarcodeScannerUtil and the husbandry form with the validation service. It overwrites all
 * five properties on every scan, so they describe only the last code read.
 */
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.BarCode;
using VALMELIN.Validation;

namespace VALMELIN.Barcode
{
    /// <summary>
    /// Reads a barcode through the platform's scanner and splits it into an ear tag number
    /// (country code and identifier) or a husbandry number.
    /// </summary>
    public class VALMELINAcrBarcode : ITVDBarcode
    {
        private readonly IBarCodes _barCodes;
        private readonly ITVDValidation _validation;

        public VALMELINAcrBarcode(IBarCodes barCodes, ITVDValidation validation)
        {
            _barCodes = barCodes ?? throw new System.ArgumentNullException(nameof(barCodes));
            _validation = validation ?? throw new System.ArgumentNullException(nameof(validation));
        }

        public virtual string CountryCode { get; private set; } = string.Empty;

        public virtual string Identifier { get; private set; } = string.Empty;

        public virtual string HusbandryCode { get; private set; } = string.Empty;

        public virtual bool IsValidBarcode { get; private set; }

        public virtual bool IsValidHusbandryCode { get; private set; }

        /// <summary>
        /// A cancelled scan leaves both codes invalid.
        /// </summary>
        public virtual async Task ReadBarcode()
        {
            // A null scan result counts as no text. Whitespace and dots are dropped and letters
            // upper-cased, so "ch 120.0010.0101.4" becomes "CH120001001014".
            var text = new string(((await _barCodes.ScanAsync()) ?? string.Empty)
                .Where(c => !char.IsWhiteSpace(c) && c != '.').ToArray()).ToUpperInvariant();

            // A text shorter than two characters gets no country code, which makes the ear tag
            // check fail.
            var countryCode = text.Length >= 2 ? text.Substring(0, 2) : string.Empty;
            IsValidBarcode = VALMELINBarcodeScannerUtil.IsValidEarTagBarcode(text, countryCode);
            CountryCode = IsValidBarcode ? countryCode : string.Empty;
            // Substring(2) is used only for a valid ear tag, so the twelve digits get their dots,
            // e.g. "120.0010.0101.4".
            Identifier = IsValidBarcode ? VALMELINBarcodeScannerUtil.FormatIdentifier(text.Substring(2)) : string.Empty;

            // This runs independently of the ear tag check. The validation service sees the text
            // only once it has exactly CipherCount characters, all of them digits.
            IsValidHusbandryCode = text.Length == _validation.CipherCount && text.All(char.IsDigit) && _validation.IsValidHusbandry(text);
            HusbandryCode = IsValidHusbandryCode ? text : string.Empty;
        }
    }
}
