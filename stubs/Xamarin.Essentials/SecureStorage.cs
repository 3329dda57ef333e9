// Stand-in for Xamarin.Essentials.SecureStorage: values kept in securestorage.json in the app
// folder (this machine has no key store).
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        static readonly object _lock = new object();

        public static Task<string> GetAsync(string key)
        {
            lock (_lock)
                return Task.FromResult(AppData.Load("securestorage").TryGetValue(key, out var value) ? value : null);
        }

        /// <summary>
        /// A null value or blank key is accepted here; the library throws ArgumentNullException for
        /// either.
        /// </summary>
        public static Task SetAsync(string key, string value)
        {
            lock (_lock)
            {
                var values = AppData.Load("securestorage");
                values[key] = value;
                AppData.Save("securestorage", values);
            }
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            lock (_lock)
            {
                var values = AppData.Load("securestorage");
                var removed = values.Remove(key);
                AppData.Save("securestorage", values);
                return removed;
            }
        }
    }
}
