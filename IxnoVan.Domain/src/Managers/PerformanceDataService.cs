/*
 * Fetches an animal's performance data PDF from the webservice. It either saves the PDF in the
 * temporary directory and returns a file URI, or hands back the raw bytes. The directory is taken
 * once from the file system in the constructor and shared by all methods, so
 * DeleteAllPerformanceDataAsync clears the files that GetPerformanceDataFileAsync wrote.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class PerformanceDataService : IPerformanceDataService
    {
        private readonly IIxnoVanWS _ixnoVanWs;
        private readonly IFileSystem _fileSystem;
        private readonly IDirectory _directory;

        public PerformanceDataService(IIxnoVanWS ixnoVanWs, IFileSystem fileSystem)
        {
            _ixnoVanWs = ixnoVanWs ?? throw new ArgumentNullException(nameof(ixnoVanWs));
            _fileSystem = fileSystem ?? throw new ArgumentNullException(nameof(fileSystem));

            _directory = _fileSystem.TempDirectory;
        }

        public virtual async Task<Uri> GetPerformanceDataFileAsync(string eartagNumber)
        {
            var file = await _ixnoVanWs.GetPerformanceDataAsync(eartagNumber);

            var filename = GeneratePdfFilename(eartagNumber);

            // Files are overwritten by name, so a repeated request for the same ear tag replaces
            // the earlier PDF.
            await _directory.OverWriteAsync(file, filename);

            var filePath = new Uri(Path.Combine(_directory.FullPath, filename));

            return new Uri(filePath.AbsoluteUri);
        }

        private static string GeneratePdfFilename(string eartagNumber)
        {
            // Keeps only letters and digits, e.g. ear tag AB-12 34 gives
            // PerformanceData_AB1234.pdf, so tags that differ only in punctuation or spaces share
            // one file.
            var eartagNumberWithoutSpecialChars = new string(eartagNumber.ToCharArray().Where(char.IsLetterOrDigit).ToArray());
            return $"PerformanceData_{eartagNumberWithoutSpecialChars}.pdf";
        }

        public virtual async Task DeleteAllPerformanceDataAsync()
        {
            _directory.DeleteAllFiles();
            await Task.FromResult(false);
        }

        public virtual async Task<byte[]> GetPerformancePdfBytesAsync(string earTagNumber)
        {
            var result = await _ixnoVanWs.GetPerformanceDataAsync(earTagNumber);

            if (result != null)
                return result;

            throw new InvalidOperationException("GetPerformancePdfBytesAsync returns null.");
        }
    }
}
