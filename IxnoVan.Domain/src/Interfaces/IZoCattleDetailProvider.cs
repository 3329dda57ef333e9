using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Concerns about the acquirement of a SwissGenetic cattle details
    /// </summary>
    public interface IZoCattleDetailProvider
    {
        /// <summary>
        /// Gets the SwissGenetic cattle detail by an eartagnumber
        /// </summary>
        /// <param name="eartagNumber">Eartagnumber of the demanded cow</param>
        Task<ZoCattleDetailData>GetDetailAsync(string eartagNumber);
    }
}
