// Stand-ins for the platform components that IxnoVan's Android start registers from Android code:
// the version number (the start program's), analytics (no analytics service here: nothing is
// sent) and the PDF launcher (writes the file to the app cache and opens it with the device).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using IxnoVan;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Utilities;
using IxnoVan.ViewModels;
using IFileSystem = Xamarin.Essentials.Interfaces.IFileSystem;

namespace Device
{
    public class VersionNumber : IVersionNumber
    {
        public string GetVersionNumber() => new ApplicationDetails().GetVersionNumber();
    }

    public class UserPropertiesAnalytics : IUserPropertiesAnalytics
    {
        /// <summary>
        /// Each setter ignores its argument and returns this, so chained calls still work, but no
        /// user property is kept.
        /// </summary>
        public IUserPropertiesAnalytics SetProperties() => this;

        public IUserPropertiesAnalytics SetBreedingOrganizations(IEnumerable<string> breedingOrgs) => this;

        public IUserPropertiesAnalytics SetBreedingOrganizations(IEnumerable<ZoMembership> enumerableZoMembership) => this;
    }

    public class WebserviceEventAnalytics : IWebserviceEventAnalytics
    {
        public void WebserviceEventLog(string methodName)
        {
        }
    }

    public class NavigationPageAnalytics : INavigationPageAnalytics
    {
        public void Page(string pageName, string screenClassOverride)
        {
        }
    }

    public class PdfFileLauncher : IPdfFileLauncher
    {
        readonly IFileSystem _fileSystem;

        public PdfFileLauncher(IFileSystem fileSystem) => _fileSystem = fileSystem;

        public async Task<OpenPdfState> OpenPdfFileAsync(byte[] pdfBytes, string prefixPdfName = "IxnoVan", string pdfName = "PdfName")
        {
            var filePath = PdfFileLauncherStaticMethods.CreatePdfFilePath(_fileSystem.CacheDirectory,
                PdfFileLauncherStaticMethods.GeneratePdfName(prefixPdfName, pdfName));
            await File.WriteAllBytesAsync(filePath, pdfBytes);
            Xamarin.Forms.Device.OpenUri(new Uri(filePath));
            return new OpenPdfState { PdfName = pdfName, PrefixPdfName = prefixPdfName, PdfBytes = pdfBytes, PdfFilePath = filePath };
        }

        public void DeleteLastPdfFile(string pdfFilePath)
        {
            if (!string.IsNullOrEmpty(pdfFilePath) && File.Exists(pdfFilePath))
                File.Delete(pdfFilePath);
        }
    }
}
