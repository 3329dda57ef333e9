/*
 * Fetches the favorite treatments from the web service and uses DTOMapper to convert them into the
 * domain selection objects that ITreatmentFromFavoritesSelectionListProvider returns.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using System;
using System.Collections.Generic;

namespace IxnoVan.Domain.Managers
{
    using System.Threading.Tasks;

    /// <summary>
    /// <see cref="TreatmentFromFavoritesSelectionListProvider"/>
    /// </summary>
    public class TreatmentFromFavoritesSelectionListProvider : ITreatmentFromFavoritesSelectionListProvider
    {
        private readonly IIxnoVanWS _webservice;

        /// <summary>
        /// <see cref="TreatmentFromFavoritesSelectionListProvider"/>
        /// </summary>
        public TreatmentFromFavoritesSelectionListProvider(IIxnoVanWS webservice)
        {
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
        }

        /// <summary>
        /// <see cref="ITreatmentFromFavoritesSelectionListProvider.GetTreatmentFavoritesSelectionAsync"/>
        /// </summary>
        public virtual async Task<IEnumerable<IFavoriteTreatmentSelection>> GetTreatmentFavoritesSelectionAsync()
        {
            // This provider does not reset the web service configuration;
            // TreatmentFromFavoritesManager does that before it calls a provider.
            return DTOMapper.ToDomainModel(await _webservice.GetTreatmentFavoritesAsync());
        }
    }
}
