/*
 * Sends a treatment chosen from favorites to the web service. DTOMapper converts the domain object
 * into a TreatmentFromFavoriteRequest, and the object's ear tag number is passed alongside that
 * request.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using System;

namespace IxnoVan.Domain.Managers
{
    using System.Threading.Tasks;

    /// <summary>
    /// <see cref="TreatmentFromFavoritesNotifier"/>
    /// </summary>
    public class TreatmentFromFavoritesNotifier : ITreatmentFromFavoritesNotifier
    {
        private readonly IIxnoVanWS _webservice;

        /// <summary>
        /// <see cref="TreatmentFromFavoritesNotifier"/>
        /// </summary>
        public TreatmentFromFavoritesNotifier(IIxnoVanWS webservice)
        {
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
        }

        /// <summary>
        /// <see cref="ITreatmentFromFavoritesNotifier.SaveTreatmentFromFavoritesAsync"/>
        /// </summary>
        public virtual async Task SaveTreatmentFromFavoritesAsync(ITreatmentFromFavorites treatmentFromFavorites)
        {
            // The ear tag number is not taken from the mapped request but passed as its own
            // argument on the next line.
            Webservice.Requests.TreatmentFromFavoriteRequest request = DTOMapper.ToContract(treatmentFromFavorites);
            await _webservice.SubmitTreatmentFromFavoritesAsync(request, treatmentFromFavorites.EarTagNumber);
        }
    }
}
