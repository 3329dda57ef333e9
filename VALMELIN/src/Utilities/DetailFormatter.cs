/*
 * Turns optional animal detail values into display strings. Dates are formatted with the culture
 * of the current locale from the injected retriever, while age, gender and weight use localized
 * labels or a fixed unit. Missing values become an empty string, except for the long date, which
 * shows a dash. Every method is virtual, so a subclass can change any single format.
 */
namespace VALMELIN.Utilities
{
    using System;

    using Taldara.Components.Globalization;
    using Localizations;

    using VALMELIN.AnimalTracing;

    public class DetailFormatter : IDetailFormatter
    {
        private readonly ILocaleRetriever localeRetriever;

        public DetailFormatter(ILocaleRetriever localeRetriever)
        {
            this.localeRetriever = localeRetriever;
        }

        public virtual string GetLongDateString(DateTime? date)
        {
            if (!date.HasValue)
            {
                return "-";
            }

            // Fixed pattern with two-digit day and month and a four-digit year; the dots are
            // literal characters, so the culture does not change the separator.
            return date.Value.ToString("dd.MM.yyyy", this.localeRetriever.GetCurrentLocale().Culture);
        }

        public virtual string GetAgeInDays(int? value)
        {
            if (value.HasValue)
            {
                // For example, 12 gives "12 " followed by the localized days label.
                return string.Format("{0} {1}", value.Value.ToString(), Localized.lblDays);
            }

            return string.Empty;
        }

        public virtual string GetGender(Gender genderValue)
        {
            var gender = string.Empty;

            switch (genderValue)
            {
                case Gender.Male:
                    gender = Localized.Gender1;
                    break;

                case Gender.Female:
                    gender = Localized.Gender2;
                    break;
            }

            return gender;
        }

        public virtual string GetShortDateString(DateTime? date)
        {
            if (!date.HasValue)
            {
                return string.Empty;
            }

            return date.Value.ToString("dd.MM.yy", this.localeRetriever.GetCurrentLocale().Culture);
        }

        public virtual string GetWeight(int? value)
        {
            if (value.HasValue)
            {
                // The unit is a fixed text and is not localized, so 450 gives "450 kg".
                return string.Format("{0} kg", value.Value.ToString());
            }

            return string.Empty;
        }
    }
}
