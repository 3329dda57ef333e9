using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Joins the VALMELIN birth notification contract with possible-father lookups, so one dependency
    /// serves the whole birth form.
    /// </summary>
    public interface IBirthNotificationManager : VALMELIN.Domain.Managers.IBirthNotificationManager, IPossibleFathersProvider
    {
        /// <summary>
        /// Sends the birth data and the breeding attributes in one call; the deformation key may be
        /// left null, and the result comes back as a string.
        /// </summary>
        Task<string> SubmitBirthNotificationAsync(BirthNotificationData birthNotificationData, 
            CattleBreedingAttributesWriteRequest cattleBreedingAttributesWriteRequest,
            int? deformationKey = null);
    }
}
