/*
 * Returns an animal's detail history by ear tag number, with a flag for foreign animals.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IRequestAnimalHistoryManager
    {
        Task<AnimalDetailHistoryEntity> GetCattleDetailHistoryAsync(string earTagNumber, bool isAnimalForeign);
    }
}
