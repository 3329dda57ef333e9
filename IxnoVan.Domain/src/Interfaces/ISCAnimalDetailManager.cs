using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// VALMELIN animal detail extended with ZO data.
    /// </summary>
    public interface ISCAnimalDetailManager : VALMELIN.Domain.Managers.IAnimalDetailManager
    {
        /// <summary>
        /// Whether the transponder number may be edited.
        /// </summary>
        bool IsPermittedToEditTransponderNumber { get; }

        Task<ZoCattleDetailData> GetZoCattleDetailAsync(string eartagNumber);

        /// <summary>
        /// Reports whether the animal is foreign.
        /// </summary>
        Task<bool> IsForeignAnimalAsync(string earTagNumber);
    }
}
