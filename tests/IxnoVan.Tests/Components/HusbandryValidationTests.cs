/*
 * Checks IsValidHusbandry: dots are ignored, changing only the last digit makes the number
 * invalid, and short input, letters or null are refused.
 */
using Taldara.Components.Utilities;
using Xunit;

namespace IxnoVan.Tests.Components
{
    public class HusbandryValidationTests
    {
        [Theory]
        [InlineData("1234565", true)]
        [InlineData("123.45.65", true)]
        [InlineData("1234566", false)]
        [InlineData("123456", false)]
        [InlineData("12a4565", false)]
        [InlineData(null, false)]
        public void ChecksLengthDigitsAndCheckDigit(string husbandry, bool isValid)
        {
            Assert.Equal(isValid, HusbandryValidation.IsValidHusbandry(husbandry));
        }
    }
}
