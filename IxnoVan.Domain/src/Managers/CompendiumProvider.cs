/*
 * Fetches the compendium entries changed since a given time from the IxnoVan web service and maps
 * the contract to domain data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class CompendiumProvider : ICompendiumProvider
    {
        private readonly IIxnoVanWS _webservice;

        public CompendiumProvider(IIxnoVanWS webservice)
        {
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
        }
        public virtual async Task<IEnumerable<CompendiumData>> GetAsync(DateTime lastModifiedDateTime)
        {
            // No exception handler wraps this request, so failures of the service call reach the
            // caller.
            var contract = await _webservice.GetCompendiumAsync(lastModifiedDateTime);

            return contract.ToDomainModel();
        }
    }
}
