/*
 * Builds locales from the current UI culture: GetCurrentLocale wraps it as it is, and
 * MatchLanguageCode picks one of the given languages and joins it to a country code. Both are
 * virtual, so overriding GetCurrentLocale also changes the language that MatchLanguageCode matches
 * against.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Taldara.Components.Globalization
{
	/// <summary>
	/// Reads the device language from the current UI culture.
	/// </summary>
	public class LocaleRetriever : ILocaleRetriever
	{
		public virtual ILocale GetCurrentLocale()
		{
			return new Locale(CultureInfo.CurrentUICulture);
		}

		public virtual ILocale MatchLanguageCode(string countryCode, params string[] languageCodes)
		{
			if (languageCodes == null || languageCodes.Length == 0) throw new ArgumentException("No language given.", nameof(languageCodes));

			var deviceLanguage = GetCurrentLocale().Culture.TwoLetterISOLanguageName;
			// The match ignores case and falls back to the first code: with device language "fr"
			// and codes "de", "fr", "it" it picks "fr", and with device language "en" it picks
			// "de".
			var language = languageCodes.FirstOrDefault(code => string.Equals(code, deviceLanguage, StringComparison.OrdinalIgnoreCase)) ?? languageCodes[0];

			// For example "fr" with country "CH" gives "fr-CH"; GetCultureInfo throws when the
			// name is not a known culture.
			return new Locale(CultureInfo.GetCultureInfo(language + "-" + countryCode));
		}
	}
}
