/*
 * Fetches the stocked cattle ear tags from animal tracing and maps each one to an EarTagData that
 * holds only the ear tag number. The public method chains three protected virtual steps: fetch,
 * resolve and map. A subclass can replace any of them. A missing or empty list in the response
 * becomes a new empty array, so callers get an empty sequence rather than null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class EartagNumberListRequest : IEartagNumberListRequest
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IAnimalTracing _animalTracing;

        public EartagNumberListRequest(IWebserviceConfigurator webserviceConfigurator,
            IAnimalTracing animalTracing)
        {
            _webserviceConfigurator = webserviceConfigurator;
            _animalTracing = animalTracing;
        }

        public virtual async Task<IEnumerable<EarTagData>> GetStockedEarTagNumbersAsync()
        {
            var cattleEarTagDataArray = await GetCattleEarTagDataArrayAsync();
            return MapToEarTagData(cattleEarTagDataArray);
        }

        protected virtual async Task<CattleEarTagDataArray> GetCattleEarTagDataArrayAsync()
        {
            // The reset is awaited before the tracing request, so the request runs with the reset
            // configuration.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            var cattleEarTagsResponse =
                await _animalTracing.GetCattleEarTagsAsync(true).HandleAsync();

            return ResolveCattleEarTagDataArray(cattleEarTagsResponse);
        }

        protected virtual CattleEarTagDataArray ResolveCattleEarTagDataArray(
            GetCattleEarTagsResponse cattleEarTagsResponse)
        {
            // The ?. treats a null result object as having no tags. For example, a result with
            // zero tags returns a new empty array instead of the one received.
            return cattleEarTagsResponse.GetCattleEarTagsResult?.CattleEarTags != null &&
                   cattleEarTagsResponse.GetCattleEarTagsResult.CattleEarTags.Count > 0 ?
                cattleEarTagsResponse.GetCattleEarTagsResult.CattleEarTags : new CattleEarTagDataArray();
        }

        protected virtual IEnumerable<EarTagData> MapToEarTagData(CattleEarTagDataArray cattleEarTagDataArray)
        {
            // The projection is lazy, so the Select runs again each time the returned sequence is
            // enumerated.
            return cattleEarTagDataArray.Select(earTag => new EarTagData
            {
                EarTagNumber = earTag.EarTagNumber
            });
        }
    }
}
