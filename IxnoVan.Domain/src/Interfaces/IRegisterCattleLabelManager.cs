/*
 * Registers a cattle label from one registration entity and returns no result.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.ValueObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IRegisterCattleLabelManager
    {
        Task RegisterCattleLabelAsync(ICattleLabelRegistrationEntity cattleLabelRegistrationEntity);
    }
}
