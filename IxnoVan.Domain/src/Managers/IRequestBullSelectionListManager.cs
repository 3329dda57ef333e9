using IxnoVan.Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Requests the bull selection list from the gql service for the given bull type.
    /// </summary>
    public interface IRequestBullSelectionListManager
    {
        /// <summary>
        /// Request the bull selection list
        /// </summary>
        /// <param name="bullType">Bull type sent to the gql service</param>
        /// <returns>List of bull selection items</returns>
        Task<IEnumerable<BullSelectionItem>> RequestListAsync(InBreedingDegreeInfoBullType bullType);
    }
}
