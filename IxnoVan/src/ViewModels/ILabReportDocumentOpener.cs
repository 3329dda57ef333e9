/*
 * Opens a lab report PDF asynchronously, taking no arguments.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ILabReportDocumentOpener
    {
        Task OpenPdfAsync();
    }
}
