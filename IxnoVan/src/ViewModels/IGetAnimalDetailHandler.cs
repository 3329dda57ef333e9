/*
 * Fetches animal detail data for an ear tag number.
 */
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IGetAnimalDetailHandler
    {
        Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber);
    }
}
