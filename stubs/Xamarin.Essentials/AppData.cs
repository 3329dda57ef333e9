// Stand-in for the phone's private app storage: the folder named by the APP_DATA_DIR environment
// variable, else a folder named after the program under the local application data folder. Small
// name-value stores are kept there as JSON files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace Xamarin.Essentials
{
    static class AppData
    {
        public static string Folder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("APP_DATA_DIR");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                          Assembly.GetEntryAssembly()?.GetName().Name ?? "App");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static Dictionary<string, string> Load(string store)
        {
            var file = Path.Combine(Folder, store + ".json");
            return File.Exists(file)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
                : new Dictionary<string, string>();
        }

        public static void Save(string store, Dictionary<string, string> values)
            => File.WriteAllText(Path.Combine(Folder, store + ".json"), JsonSerializer.Serialize(values));

        /// <summary>True once Xamarin.Forms has platform services (Forms.Init or the device stand-in).</summary>
        public static bool HasForms
        {
            get
            {
                try { return Xamarin.Forms.Device.PlatformServices != null; }
                catch (InvalidOperationException) { return false; }
            }
        }
    }
}
