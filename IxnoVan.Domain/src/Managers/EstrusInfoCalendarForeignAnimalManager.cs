/*
 * Decorates another breeding-bulls provider: each request first resets the web service
 * configuration and then returns the inner provider's bulls unchanged. The class implements the
 * same provider interface it wraps, so it can stand in wherever that interface is used.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class EstrusInfoCalendarForeignAnimalManager : IEstrusInfoCalendarForeignAnimalManager, IBreedingBullsProvider
    {
        private readonly IBreedingBullsProvider _breedingBulls;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        /// <summary>
        /// Both dependencies are required; a null one throws ArgumentNullException with its name.
        /// </summary>
        public EstrusInfoCalendarForeignAnimalManager(IBreedingBullsProvider breedingBulls, IWebserviceConfigurator webserviceConfigurator)
        {
            _breedingBulls = breedingBulls ?? throw new ArgumentNullException(nameof(breedingBulls));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
        }

        public virtual async Task<IEnumerable<IBreedingBull>> GetBreedingBullsAsync()
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);
            return await _breedingBulls.GetBreedingBullsAsync();
        }
    }
}
