/*
 * Turns a collection of potential-pregnancy request parameters into potential pregnant cow data in
 * one asynchronous call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.ValueObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICattlePotentialPregnancyRequestManager
    {
        Task<IEnumerable<PotentialPregnantCowData>> GetPotentialPregnantCattleAsync(IEnumerable<PotentialPregnantCowRequestParam> requestParams);
    }
}
