/*
 * Returns possible father bulls as IBirthPossibleFatherBull items, and IBirthNotificationManager
 * inherits these calls. Only the ZO lookup takes input: a birth date and the cow's ear tag. The
 * natural, semen, Shb, Bvch and meat breed lists take none.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IPossibleFathersProvider
    {
        Task<IEnumerable<IBirthPossibleFatherBull>> GetZoPossibleFathersAsync(DateTime birthDate, string cowEarTagNumber);

        Task<IEnumerable<IBirthPossibleFatherBull>> GetNaturalBullsAsPossibleFathersAsync();

        Task<IEnumerable<IBirthPossibleFatherBull>> GetSemenBullsAsPossibleFathersAsync();

        Task<IEnumerable<IBirthPossibleFatherBull>> GetShbBullsAsPossibleFathersAsync();

        Task<IEnumerable<IBirthPossibleFatherBull>> GetBvchBullsAsPossibleFathersAsync();

        Task<IEnumerable<IBirthPossibleFatherBull>> GetMeatBreedBullsAsPossibleFathersAsync();
    }
}
