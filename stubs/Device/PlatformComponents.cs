// Stand-ins for the platform components that the Android starts register from Android code: the
// files shipped with the app (its Assets folder, one subfolder per language), the installed app's
// name, version and build (the start program's assembly), the device (this machine) and the
// barcode scanner (the code is typed on the screen).
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.ApplicationDeployment;
using Taldara.Components.BarCode;
using Taldara.Components.Globalization;

namespace Device
{
    public class ApplicationResources : IApplicationResources
    {
        public string ReadFileAsText(string filename, ILocale locale, Encoding encoding = null)
            => File.ReadAllText(GetFilepath(filename, locale), encoding ?? Encoding.UTF8);

        public string GetFilepath(string filename, ILocale locale)
            => Path.Combine(AppContext.BaseDirectory, "Assets", locale.Culture.TwoLetterISOLanguageName, filename.TrimStart('/'));
    }

    public class ApplicationDetails : IApplicationDetails
    {
        static AssemblyName App => (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName();

        public string GetApplicationName() => App.Name;

        public string GetVersionNumber() => App.Version?.ToString(3);

        public string GetBuildNumber() => Math.Max(App.Version?.Revision ?? 0, 0).ToString();
    }

    public class DeviceProperties : IDeviceProperties
    {
        public string OperatingSystem => RuntimeInformation.OSDescription;

        public string OperatingSystemVersion => Environment.OSVersion.VersionString;

        public string Manufacturer => "Desktop";

        public string Model => Environment.MachineName;
    }

    public class BarCodes : IBarCodes
    {
        public async Task<string> ScanAsync()
        {
            var (index, text) = await Screen.Current.AskAsync("Scan", "Type the barcode", new[] { "OK", "Cancel" }, true);
            return index == 0 ? text : null;
        }
    }
}
