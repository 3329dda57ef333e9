/*
 * Registers estrus or insemination events for an ear tag at a given date; both calls carry an
 * integer estrus category.
 */
using System;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IEstrusRegistrationManager
    {
        Task RegisterEstrusAsync(string earTagNumber, DateTime estrusDate, int estrusCategory);
        Task RegisterInseminationAsync(string earTagNumber, DateTime eventDate, int estrusCategory);
    }
}
