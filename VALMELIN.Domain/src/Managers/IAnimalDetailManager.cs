using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Interface for animal detail manager
    /// </summary>
    public interface IAnimalDetailManager
    {
        /// <summary>
        /// Gets the animal detail asynchronous.
        /// </summary>
        /// <param name="earTagNumber">The ear tag number.</param>
        Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber);
    }
}
