/*
 * Registers a pregnancy control for an ear tag, with the check date and an integer pregnancy
 * state.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IPregnancyControlManager
    {
        Task RegisterPregnancyControlAsync(System.DateTime pregCheckDate, int pregnancyState, string earTagNumber);
    }
}
