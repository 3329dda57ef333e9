/*
 * Carries a PDF's name, name prefix, raw bytes and file path as settable properties.
 */
namespace IxnoVan.ViewModels
{
    public class OpenPdfState
    {
        public string PdfName { get; set; }
        public string PrefixPdfName { get; set; }
        public byte[] PdfBytes { get; set; }
        public string PdfFilePath { get; set; }
    }
}
