namespace Taldara.Components.Globalization
{
	/// <summary>
	/// The locale of the device, and the app language that matches it.
	/// </summary>
	public interface ILocaleRetriever
	{
		ILocale GetCurrentLocale();

		/// <summary>
		/// The locale of the device language in the given country when it is one of the given
		/// languages, else that of the first language.
		/// </summary>
		ILocale MatchLanguageCode(string countryCode, params string[] languageCodes);
	}
}
