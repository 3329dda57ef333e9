using IxnoVan.Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Handles the race codes being used.
    /// </summary>
    public interface IUsedCachedRaceManager
    {
        /// <summary>
        /// Get an enumerable collection of the cached cattle race being stored
        /// </summary>
        /// <param name="numOfRacesTaken">Number of races to take from the list</param>
        /// <returns>LastUsedRaceData enumerable collection</returns>
        Task<IEnumerable<CattleRace>> GetLastUsedRacesAsync(int numOfRacesTaken);

        /// <summary>
        /// Saves the race code being selected.
        /// </summary>
        /// <param name="cattleRace">cattle race to save</param>
        /// <returns>Returns task.</returns>
        Task SaveSelectedRaceAsync(CattleRace cattleRace);
    }
}
