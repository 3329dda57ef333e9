/*
 * Returns the PDF bytes of one lab report, looked up by its id.
 */
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILabReportGetPdfFileService
    {
        Task<byte[]> GetPdfFileAsync(long labReportId);
    }
}
