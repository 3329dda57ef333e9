using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Initializes a SwissGenetic membership list
    /// </summary>
    public interface IZoMembershipListInitializer
    {
        /// <summary>
        /// Initializes the ZO membership availability prior to any working focus interaction
        /// </summary>
        /// <returns>Returns task</returns>
        Task InitializeZoMembershipAsync();
    }
}
