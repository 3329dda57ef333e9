/*
 * Registers a dry-off for one animal, given the dry-off date and its ear tag number.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IDryOffRegistrationManager
    {
        Task RegisterDryOffAsync(System.DateTime dryOffDate, string earTagNumber);
    }
}
