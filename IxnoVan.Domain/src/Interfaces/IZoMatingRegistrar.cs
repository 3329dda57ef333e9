using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Concerns about the regestration process for ZOMating
    /// </summary>
    public interface IZoMatingRegistrar
    {
        /// <summary>
        /// Registers asynchronously an insemination with insemiantion mating type
        /// </summary>
        /// <param name="zoMatingRegistry">ZO Matwing registry object in particular</param>
        /// <returns>Returns task</returns>
        Task RegisterZoMatingAsync(IZoMatingRegistry zoMatingRegistry);
    }
}
