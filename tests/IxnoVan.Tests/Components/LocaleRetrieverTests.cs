/*
 * Checks MatchLanguageCode's choice: the device's UI language if it is among those offered, else
 * the first offered, each joined to the given region.
 */
using System.Globalization;
using Taldara.Components.Globalization;
using Xunit;

namespace IxnoVan.Tests.Components
{
    public class LocaleRetrieverTests
    {
        [Fact]
        public void MatchesDeviceLanguageElseFirstLanguage()
        {
            CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
            Assert.Equal("fr-CH", new LocaleRetriever().MatchLanguageCode("CH", "de", "fr", "it").Culture.Name);

            // English is not offered, so de, the first listed, is taken.
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            var locale = new LocaleRetriever().MatchLanguageCode("CH", "de", "fr", "it");
            Assert.Equal("de-CH", locale.Culture.Name);
            Assert.Equal(2055, locale.LCID);
        }
    }
}
