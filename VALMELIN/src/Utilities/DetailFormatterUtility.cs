/*
 * Builds a one-line summary of an animal. It starts with the first letter of its localized gender,
 * then adds one entry each for the birth, arrival and leaving dates. Each entry is the first
 * letter of a notification label followed by the short date from the IDetailFormatter. Parts for
 * missing values are empty strings, but the four parts are still joined with single spaces, so
 * missing parts leave extra spaces.
 */
namespace VALMELIN.Utilities
{
    using System;

    using VALMELIN.AnimalTracing;
    using VALMELIN.Domain.DataObjects;
    using VALMELIN.Localizations;

    public static class DetailFormatterUtility
    {
        public static string FormatInfoDetails(AnimalData animalData, IDetailFormatter detailFormatter)
        {           
            return string.Format("{0} {1} {2} {3}", 
                                 GetGenderChar(animalData.Gender, detailFormatter),
                                 GetNotificationDetailText(
                                                animalData.BirthDate,
                                                Localized.CattleNotificationType1,
                                                detailFormatter),
                                 GetNotificationDetailText(
                                                 animalData.ArrivalDate,
                                                 Localized.CattleNotificationType2,
                                                 detailFormatter),
                                 GetNotificationDetailText(
                                                 animalData.LeavingDate,
                                                 Localized.CattleNotificationType3,
                                                 detailFormatter));
        }

        public static string GetNotificationDetailText(DateTime? date, string notificationLabel, IDetailFormatter detailFormatter)
        {
            if (!date.HasValue)
            {
                return string.Empty;
            }

            // Only the first character of the label is used, so the label must be non-empty; a
            // label starting with A plus a date yields "A: " followed by the dd.MM.yy text.
            return string.Format("{0}: {1}", notificationLabel[0], detailFormatter.GetShortDateString(date));
        }

        public static string GetGenderChar(int? genderVal, IDetailFormatter detailFormatter)
        {
            if (genderVal.HasValue)
            {
                // The int is cast to Gender without a range check; values other than Male and
                // Female get an empty name from the formatter and so an empty result.
                var gender = detailFormatter.GetGender((Gender)genderVal.Value);
                return string.IsNullOrEmpty(gender) ? string.Empty : gender[0].ToString();
            }

            return string.Empty;
        }
    }
}
