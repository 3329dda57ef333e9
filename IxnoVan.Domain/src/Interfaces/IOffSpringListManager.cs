/*
 * Gets base offspring, with a flag for foreign animals, and breed offspring for an ear tag.
 * MergeOffspringLists then joins two such lists synchronously. The manager also returns animal
 * detail data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IOffSpringListManager
    {
        Task<IEnumerable<OffspringData>> GetBaseOffspringsAsync(string eartagNum, bool isForeignAnimal);

        Task<IEnumerable<OffspringData>> GetBreedOffspringsAsync(string eartagNum);

        IEnumerable<OffspringData> MergeOffspringLists(IEnumerable<OffspringData> offspringList, IEnumerable<OffspringData> baseOffspringList);

        Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber);
    }
}
