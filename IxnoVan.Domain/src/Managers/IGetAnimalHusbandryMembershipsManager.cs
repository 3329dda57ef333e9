using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Manager for getting animal husbandry memberships by calling the REST-Api
    /// </summary>
    public interface IGetAnimalHusbandryMembershipsManager
    {
        /// <summary>
        /// Gets the animal husbandry memberships
        /// </summary>
        /// <returns>The task of animal husbandry memberships</returns>
        Task<AnimalHusbandryMemberships> GetAsync();
    }
}
