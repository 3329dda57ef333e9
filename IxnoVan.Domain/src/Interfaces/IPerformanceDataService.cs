/*
 * For one ear tag, returns a performance data file as a Uri or as PDF bytes; also deletes all
 * performance data.
 */
using System;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IPerformanceDataService
    {
        Task<Uri> GetPerformanceDataFileAsync(string eartagNumber);

        Task DeleteAllPerformanceDataAsync();

        Task<byte[]> GetPerformancePdfBytesAsync(string earTagNumber);
    }
}
