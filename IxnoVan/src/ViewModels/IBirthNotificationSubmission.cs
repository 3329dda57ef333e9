/*
 * Submits a birth notification together with a breeding attributes write request. The deformation
 * type key is nullable.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IBirthNotificationSubmission
    {
        Task SubmitBirthNotificationAsync(BirthNotificationData birthNotificationData, CattleBreedingAttributesWriteRequest cattleBreedingAttributesWriteRequest, int? deformationTypeKey);
    }
}
