/*
 * Checks that Localized texts follow the culture, and that a breed code leads through the
 * ZoCattleRaceValmelinCodes resources to a race name in the VALMELIN resources.
 */
using System.Globalization;
using IxnoVan.Localizations;
using Xunit;
using ValmelinLocalized = VALMELIN.Localizations.Localized;

namespace IxnoVan.Tests.Localizations
{
    public class LocalizedTests
    {
        [Fact]
        public void CultureSwitchesTheTexts()
        {
            var previous = Localized.Culture;
            try
            {
                // What App.ConstructLocalization sets: Swiss German falls back to the neutral texts.
                Localized.Culture = new CultureInfo("de-CH");
                Assert.Equal("Event type next estrus", Localized.EventTypeNextEstrus);

                Localized.Culture = new CultureInfo("fr-CH");
                Assert.Equal("Prochaines chaleurs", Localized.EventTypeNextEstrus);
                Assert.Equal(Localized.EventTypeNextEstrus, Localized_fr.EventTypeNextEstrus);
            }
            finally
            {
                // Localized.Culture is static, so the previous culture is put back even when an
                // assertion fails, and other tests see it unchanged.
                Localized.Culture = previous;
            }
        }

        [Fact]
        public void ZoBreedCodeLeadsToTheValmelinRaceName()
        {
            // The lookup CattleRaceUtility makes for a breed code.
            var valmelinCode = ZoCattleRaceValmelinCodes.ResourceManager.GetString("CattleRaceHO");

            Assert.Equal("1", valmelinCode);
            // The looked-up code 1 is appended to CattleRace, giving the key CattleRace1.
            Assert.Equal("Holstein", ValmelinLocalized.ResourceManager.GetString("CattleRace" + valmelinCode));
        }
    }
}
