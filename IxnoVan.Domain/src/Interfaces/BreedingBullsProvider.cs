/*
 * Fetches breeding bulls from the IxnoVan web service and turns each response into a domain object
 * built by the injected factory. The web call goes through IxnoVanWSExceptionHandler, and a null
 * result is treated as an empty list, so callers get an empty sequence rather than null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using IxnoVan.Domain.DataObjects;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Responses;

namespace IxnoVan.Domain.Interfaces
{
    public class BreedingBullsProvider : IBreedingBullsProvider
    {
        private readonly IIxnoVanWS _webservice;
        private readonly Func<IBreedingBull> _breedingBullFactory;

        public BreedingBullsProvider(
            IIxnoVanWS webservice, 
            Func<IBreedingBull> breedingBullFactory)
        {
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
            _breedingBullFactory = breedingBullFactory ?? throw new ArgumentNullException(nameof(breedingBullFactory));
        }

        public virtual async Task<IEnumerable<IBreedingBull>> GetBreedingBullsAsync()
        {
            var breedingBulls = 
                await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                    _webservice.GetBreedingBullsAsync());

            return (breedingBulls ?? new List<BreedingBullResponse>())
                .Select(c => c.ToDomain(_breedingBullFactory));

        }
    }
}
