using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Responses;
using static IxnoVan.Domain.DataObjects.DTOMapper;
using static IxnoVan.Domain.IxnoVanWSExceptionHandler;

namespace IxnoVan.Domain.Managers
{
    public class PossibleFathersProvider : IPossibleFathersProvider
    {
        private readonly IIxnoVanWS _ixnoVanWs;

        public PossibleFathersProvider(IIxnoVanWS ixnoVanWs)
        {
            _ixnoVanWs = ixnoVanWs ?? throw new ArgumentNullException(nameof(ixnoVanWs));
        }

        public virtual async Task<IEnumerable<IBirthPossibleFatherBull>> GetZoPossibleFathersAsync(DateTime birthDate, string cowEarTagNumber)
        {
            var result = await HandleRequestTaskAsync<IEnumerable<PossibleFatherResponse>>(Localized.msgTitleCheckingPossibleFatherFailed, _ixnoVanWs.GetSwissGenZoFatherListAsync(birthDate, cowEarTagNumber));
            return result.ToDomain();
        }

        public virtual async Task<IEnumerable<IBirthPossibleFatherBull>> GetNaturalBullsAsPossibleFathersAsync()
        {
            var breedingBulls =
                await HandleRequestTaskAsync<IEnumerable<BreedingBullResponse>>(
                    Localized.msgTitleCheckingPossibleFatherFailed, _ixnoVanWs.GetBreedingBullsAsync());

            return breedingBulls.ToDomain();
        }

        public virtual async Task<IEnumerable<IBirthPossibleFatherBull>> GetSemenBullsAsPossibleFathersAsync()
        {
            var seeds = await HandleRequestTaskAsync<IEnumerable<SeedInfoResponse>>(Localized.msgTitleCheckingPossibleFatherFailed, _ixnoVanWs.GetZoBullSeedsAsync());

            return seeds.ToDomain();
        }

        public virtual async Task<IEnumerable<IBirthPossibleFatherBull>> GetShbBullsAsPossibleFathersAsync()
        {
            // The three ZO bull lists differ only in the integer passed to GetZoBullsAsync (1
            // here, 2 and 3 below), and all share the ZoBreedingBullResponse mapping, so changing
            // that argument changes which list a method returns.
            var seeds = await HandleRequestTaskAsync<IEnumerable<ZoBreedingBullResponse>>(Localized.msgTitleCheckingPossibleFatherFailed, _ixnoVanWs.GetZoBullsAsync(1));

            return seeds.ToDomain();
        }

        public virtual async Task<IEnumerable<IBirthPossibleFatherBull>> GetBvchBullsAsPossibleFathersAsync()
        {
            var breedingBulls =
                await HandleRequestTaskAsync<IEnumerable<ZoBreedingBullResponse>>(
                    Localized.msgTitleCheckingPossibleFatherFailed, _ixnoVanWs.GetZoBullsAsync(2));

            return breedingBulls.ToDomain();
        }

        public virtual async Task<IEnumerable<IBirthPossibleFatherBull>> GetMeatBreedBullsAsPossibleFathersAsync()
        {
            var breedingBulls =
                await HandleRequestTaskAsync<IEnumerable<ZoBreedingBullResponse>>(
                    Localized.msgTitleCheckingPossibleFatherFailed, _ixnoVanWs.GetZoBullsAsync(3));

            return breedingBulls.ToDomain();
        }
    }
}
