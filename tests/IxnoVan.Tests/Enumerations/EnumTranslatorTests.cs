/*
 * Checks the enumeration helpers: translations read from the resource files, and the mappings
 * between enumeration values and their zo codes, external keys and ISO language codes.
 */
using System;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;
using DrateRio.Enumerations.UsedForDatabase;
using DrateRio.Enumerations.UsedForLogic;
using Xunit;

namespace IxnoVan.Tests.Enumerations
{
    public class EnumTranslatorTests
    {
        [Fact]
        public void TranslatesAnEnumerationValueFromTheResources()
        {
            // Built with null; the text it gives for a value is the same one GetDisplayValue
            // returns.
            var translator = new EnumTranslator(null);

            Assert.Equal("Einzelunternehmung", translator.GetSingleTranslationForGenericEnum(EnumLegalForm.CompanySinglePerson));
            Assert.Equal("Einzelunternehmung", EnumLegalForm.CompanySinglePerson.GetDisplayValue());
            Assert.Equal(3, translator.GetCompleteTranslationForGenericEnum<EnumLanguage>(EnumLanguage.French).Count);
            Assert.Equal("Abroad", translator.GetMiscellaneousText("Abroad"));
            // A key with no text in the resources throws ArgumentException.
            Assert.Throws<ArgumentException>(() => translator.GetMiscellaneousText("NoSuchText"));
        }

        [Fact]
        public void MapsCodesBothWays()
        {
            Assert.Equal("HO", EnumCattleRace.Holstein.ToZoCode());
            // Zo codes match regardless of case, and an unknown code gives null.
            Assert.Equal(EnumCattleRace.Holstein, "ho".ToEnumCattleRaceOverZoCode());
            Assert.Null("??".ToEnumCattleRaceOverZoCode());
            Assert.Equal(EnumCattleRace.Rotfleckvieh, 2.ToEnumOverExternalKey<EnumCattleRace>());
            // An unknown external key gives null when the target type is nullable, but throws
            // ArgumentException for the plain enumeration.
            Assert.Null(9999.ToEnumOverExternalKey<EnumCattleRace?>());
            Assert.Throws<ArgumentException>(() => 9999.ToEnumOverExternalKey<EnumCattleRace>());
            Assert.Equal("fr", EnumLanguage.French.ToIsoCodeAlpha2());
        }
    }
}
