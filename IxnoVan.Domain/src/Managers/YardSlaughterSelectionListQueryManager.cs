using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Responses;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// The implementation of <see cref="IYardSlaughterSelectionListQueryManager"/>.
    /// </summary>
    public class YardSlaughterSelectionListQueryManager : IYardSlaughterSelectionListQueryManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IIxnoVanWS _webservice;

        public YardSlaughterSelectionListQueryManager(
            IWebserviceConfigurator webserviceConfigurator,
            IIxnoVanWS webservice) =>
            (_webserviceConfigurator, _webservice) =
            (webserviceConfigurator, webservice);

        /// <summary>
        /// Gets the list of cattle in the yard.
        /// </summary>
        /// <param name="slaughterDate">The date of slaughter.</param>
        /// <returns>The list of cattle for the given slaughter date.</returns>
        public virtual async Task<IEnumerable<ICattleEntity>> GetCattleListAsync(DateTime slaughterDate)
        {
            // Passing true makes the call use the husbandry's selected VALMELIN number when it is not
            // the primary one, renewing the token for it.
            await this._webserviceConfigurator.ResetDefaultConfigAsync(true);

            // Errors from the request are handled by IxnoVanWSExceptionHandler before the result
            // is read.
            var hashedCattleListResult = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                this._webservice.GetHashedCattleListAsync(slaughterDate, false));
            // A null cattle list becomes an empty array, so no cattle gives an empty result rather
            // than an exception.
            return CattleEntity.CreateInstances(
                hashedCattleListResult.CattleLivestock ?? Array.Empty<CattleResponse>());
        }
    }
}
