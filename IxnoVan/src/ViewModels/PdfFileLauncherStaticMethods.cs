/*
 * Builds PDF names and paths. GeneratePdfName keeps only letters and digits, so ("Report", "Cow
 * 12-A") gives "Report_Cow12A". CreatePdfFilePath trims the name and appends ".pdf".
 */
using System.IO;
using System.Linq;

namespace IxnoVan.ViewModels
{
    public static class PdfFileLauncherStaticMethods
    {
        public static string CreatePdfFilePath(string directoryName, string name)
        {
            return Path.Combine(directoryName, name.Trim() + ".pdf");
        }

        public static string GeneratePdfName(string context, string proposedName)
        {
            return $"{context}_{new string(proposedName.ToCharArray().Where(char.IsLetterOrDigit).ToArray())}";
        }
    }
}
