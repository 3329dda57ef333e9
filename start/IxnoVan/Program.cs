// Starts IxnoVan on this machine (README): the app's private folder is ./data (or APP_DATA_DIR), the
// services are on SERVICES_HOST (stubs/Servers), and the screen reads commands from the console.
using System;
using System.IO;

namespace IxnoVan.Start
{
    public static class Program
    {
        public static void Main()
        {
            var dataDir = Path.GetFullPath(Environment.GetEnvironmentVariable("APP_DATA_DIR") ?? "data");
            Directory.CreateDirectory(dataDir);
            Environment.SetEnvironmentVariable("APP_DATA_DIR", dataDir);
            Environment.SetEnvironmentVariable("HOME", dataDir);
            // The Personal folder (the app's private folder) lies in HOME and must exist.
            Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);

            var start = new AppStart();
            start.OnCreate();
            Device.Screen.Current.Run(Console.In);
            start.OnDestroy();
        }
    }
}
