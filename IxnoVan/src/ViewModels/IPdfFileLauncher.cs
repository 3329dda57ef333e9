/*
 * Opens PDF bytes under an optional name prefix and name, returning an open state, and deletes a
 * PDF file by path.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IPdfFileLauncher
    {
        Task<OpenPdfState> OpenPdfFileAsync(byte[] pdfBytes, string prefixPdfName = "IxnoVan", string pdfName = "PdfName");
        void DeleteLastPdfFile(string pdfFilePath);
    }
}
