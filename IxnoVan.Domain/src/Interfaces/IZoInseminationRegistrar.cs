using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Concerns about the registration of a SwissGenetic insemination
    /// </summary>
    public interface IZoInseminationRegistrar
    {
        /// <summary>
        /// Registers asynchrnously an insemination using a Registration data object consens
        /// </summary>
        /// <param name="zoInseminationRegistry">Registration object</param>
        /// <returns>Returns task</returns>
        Task RegisterZoInseminationAsync(IZoInseminationRegistry zoInseminationRegistry);
    }
}
