/*
 * Fetches VALMELIN animal details by eartag; the optional flag, false by default, marks a foreign
 * animal.
 */
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IAnimalDetailProvider
    {
        Task<AnimalDetailData> GetAsync(string earTagNumber, bool isAnimalForeign = false);
    }
}
