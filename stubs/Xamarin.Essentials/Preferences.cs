// Stand-in for Xamarin.Essentials.Preferences: values kept in preferences.json in the app folder.
using System;
using System.Globalization;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Only string, bool, int and DateTime overloads exist here, without the library's sharedName,
    /// long, double and float overloads or Remove, ContainsKey and Clear.
    /// </summary>
    public static class Preferences
    {
        static readonly object _lock = new object();

        public static string Get(string key, string defaultValue) => Read(key, defaultValue, s => s);
        public static bool Get(string key, bool defaultValue) => Read(key, defaultValue, bool.Parse);
        public static int Get(string key, int defaultValue) => Read(key, defaultValue, s => int.Parse(s, CultureInfo.InvariantCulture));
        public static DateTime Get(string key, DateTime defaultValue)
            => Read(key, defaultValue, s => DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));

        public static void Set(string key, string value) => Write(key, value);
        public static void Set(string key, bool value) => Write(key, value.ToString());
        public static void Set(string key, int value) => Write(key, value.ToString(CultureInfo.InvariantCulture));
        public static void Set(string key, DateTime value) => Write(key, value.ToString("O", CultureInfo.InvariantCulture));

        static T Read<T>(string key, T defaultValue, Func<string, T> parse)
        {
            lock (_lock)
                return AppData.Load("preferences").TryGetValue(key, out var text) ? parse(text) : defaultValue;
        }

        static void Write(string key, string value)
        {
            lock (_lock)
            {
                var values = AppData.Load("preferences");
                // As on the phone, setting null removes the key.
                if (value == null) values.Remove(key); else values[key] = value;
                AppData.Save("preferences", values);
            }
        }
    }
}
