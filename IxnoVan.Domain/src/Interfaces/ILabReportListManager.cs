namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Lists the lab reports and fetches the PDF file of one.
    /// </summary>
    public interface ILabReportListManager : ILabReportGetListService, ILabReportGetPdfFileService
    {
    }
}
