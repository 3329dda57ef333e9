using System.Threading.Tasks;
using Taldara.Components.BarCode;
using VALMELIN.Barcode;
using VALMELIN.Validation;
using Xunit;

namespace IxnoVan.Tests.VALMELIN
{
    public class VALMELINAcrBarcodeTests
    {
        class Scanner : IBarCodes
        {
            public string Text;
            public Task<string> ScanAsync() => Task.FromResult(Text);
        }

        /// <summary>
        /// A scanned ear tag is split into country code and dotted identifier, a husbandry number is
        /// checked with its check digit, and a cancelled scan leaves both invalid.
        /// </summary>
        [Theory]
        [InlineData("CH 120.0010.0101.4", true, "CH", "120.0010.0101.4", false)]
        [InlineData("ch120001001014", true, "CH", "120.0010.0101.4", false)]
        [InlineData("CH 120.0010.01", false, "", "", false)]
        [InlineData("1234565", false, "", "", true)]
        [InlineData("1234561", false, "", "", false)]
        [InlineData(null, false, "", "", false)]
        public async Task ReadBarcodeSplitsEarTagsAndChecksHusbandries(string scanned, bool isEarTag, string countryCode, string identifier, bool isHusbandry)
        {
            var reader = new VALMELINAcrBarcode(new Scanner { Text = scanned }, new VALMELINValidation());

            await reader.ReadBarcode();

            Assert.Equal(isEarTag, reader.IsValidBarcode);
            Assert.Equal(countryCode, reader.CountryCode);
            Assert.Equal(identifier, reader.Identifier);
            Assert.Equal(isHusbandry, reader.IsValidHusbandryCode);
        }
    }
}
