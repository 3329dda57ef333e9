/*
 * Checks that the localization helpers turn domain enum values into the expected Localized texts,
 * through both static LocalizationUtil methods and extension methods on the enums. Also checks
 * that the estrus category list keeps its four categories in a fixed order.
 */
using System.Linq;
using IxnoVan.Domain.Enums;
using IxnoVan.Localizations;
using IxnoVan.Utilities;
using VALMELIN.AnimalTracing;
using Xunit;

namespace IxnoVan.Tests.IxnoVanApp
{
    public class LocalizationUtilTests
    {
        /// <summary>
        /// The domain enums' values find the texts numbered after them.
        /// </summary>
        [Fact]
        public void EnumValuesGiveTheTextsNumberedAfterThem()
        {
            // Each assertion ties one enum member to one text, so renaming either side breaks only
            // its own pair.
            Assert.Equal(Localized.ExitReason99, LocalizationUtil.GetExitReasonText(ExitReason.Other));
            Assert.Equal(Localized.SexingMethod5, LocalizationUtil.GetSexingMethod(SexingMethod.Untreated));
            Assert.Equal(Localized.BullType4, BullType.ManualEntry.GetBullType());
            Assert.Equal(Localized.InbreedingInfoNaturalSire, InBreedingDegreeInfoBullType.NaturalSire.GetBullType());
            Assert.Equal(Localized.InseminatorOrderingEstrusCategory5, InseminatorOrderingEstrusCategory.DoctorOrder.GetEstrusCategoryText());
            Assert.Equal(Localized.EventTypeDryOff, LocalizationUtil.GetBreedingNotificationEventType(BreedingNotificationEventType.DryOff));
            Assert.Equal(Localized.lblWithoutAccompanyingDocument,
                LocalizationUtil.GetAccompanyingDocumentTypeText(LeavingAnimalsAccompanyingDocumentType.WithoutAccompanyingDocument));
            // Race colors are translated from VALMELIN's Localized class, not the app's.
            Assert.Equal(global::VALMELIN.Localizations.Localized.CattleRaceColor1, LocalizationUtil.GetRaceColorTranslation(CattleRaceColor.KreuzungWeiss));
        }

        /// <summary>
        /// The estrus category picker offers the four heat categories, without the doctor's order.
        /// </summary>
        [Fact]
        public void EstrusCategoryListLeavesOutDoctorOrder()
        {
            var list = LocalizationUtil.GetEstrusCategoryList();

            // Both the order and the absence of DoctorOrder are checked; Item1 is the enum value
            // and Item2 its text.
            Assert.Equal(new[] { EstrusCategoryEnum.Schwach, EstrusCategoryEnum.Normal, EstrusCategoryEnum.Stark, EstrusCategoryEnum.Abbluten },
                list.Select(item => item.Item1));
            // The last entry, Abbluten, must carry the EstrusCategory40 text.
            Assert.Equal(Localized.EstrusCategory40, list.Last().Item2);
        }
    }
}
