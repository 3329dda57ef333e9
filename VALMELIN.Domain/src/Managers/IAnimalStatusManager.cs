using System.Threading.Tasks;
using VALMELIN.AnimalTracing;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface for animal status manager
    /// </summary>
    public interface IAnimalStatusManager
    {
        /// <summary>
        /// Gets the animal state asynchronous.
        /// </summary>
        /// <param name="earTagNumber">The ear tag number.</param>
        Task<CattleStateDataV2> GetCattleStateAsync(string earTagNumber);
    }
}
