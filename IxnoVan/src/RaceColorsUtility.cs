using System.Globalization;

namespace IxnoVan
{
    /// <summary>
    /// Texts of the cattle race colours ("CattleRaceColor{value}" in VALMELIN's texts), in the
    /// culture the app set at start.
    /// </summary>
    public static class RaceColorsUtility
    {
        private static CultureInfo _culture;

        public static void SetCulture(CultureInfo culture) => _culture = culture;

        public static string GetString(int raceColor)
            => VALMELIN.Localizations.Localized.ResourceManager.GetString($"CattleRaceColor{raceColor}", _culture) ?? string.Empty;
    }
}
