/*
 * Holds a settings key constant and its empty-string default inside a static class.
 */
using System.Text.Json;


namespace IxnoVan.Helpers
{
    public static class Settings
    {
        #region Setting Constants

        private const string SettingsKey = "settings_key";
        private static readonly string SettingsDefault = string.Empty;

        #endregion
    }
}
