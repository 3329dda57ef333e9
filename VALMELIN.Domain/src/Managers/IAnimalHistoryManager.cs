using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface for animal history
    /// </summary>
    public interface IAnimalHistoryManager
    {
        /// <summary>
        /// Gets the cattle stay history.
        /// </summary>
        Task<IEnumerable<AnimalStayData>> GetCattleStayHistoryAsync(string earTagNumber, string context);

        /// <summary>
        /// Gets or sets the ear tag number of the animal's history that to be loaded next.
        /// </summary>
        string AnimalHistoryEarTagNumber { get; set; }

        /// <summary>
        /// Gets or sets the animal history state
        /// </summary>
        int AnimalHistoryState { get; set; }
    }
}
