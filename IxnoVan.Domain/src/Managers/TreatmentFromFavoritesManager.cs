/*
 * Loads the favorite treatments offered for selection and saves a treatment chosen from them,
 * delegating the actual work to an injected list provider and notifier. Before each call, the web
 * service configuration is reset, and the delegated task is passed to IxnoVanWSExceptionHandler
 * together with the treatment-from-favorites title. After a save, a TreatmentFromFavoritesSaved
 * message follows once that wrapped task has completed.
 */
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using System;
using System.Collections.Generic;

namespace IxnoVan.Domain.Managers
{
    using System.Threading.Tasks;

    /// <summary>
    /// <see cref="TreatmentFromFavoritesManager"/>
    /// </summary>
    public class TreatmentFromFavoritesManager : ITreatmentFromFavoritesManager, ITreatmentFromFavoritesSelectionListProvider, ITreatmentFromFavoritesNotifier
    {
        private readonly IMessageHub _messageHub;
        private readonly ITreatmentFromFavoritesSelectionListProvider _listProvider;
        private readonly ITreatmentFromFavoritesNotifier _notifier;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        /// <summary>
        /// <see cref="TreatmentFromFavoritesManager"/>
        /// </summary>
        public TreatmentFromFavoritesManager(
          IMessageHub messageHub,
          ITreatmentFromFavoritesSelectionListProvider listProvider,
          ITreatmentFromFavoritesNotifier notifier,
          IWebserviceConfigurator webserviceConfigurator)
        {
            // Each dependency is required, and a null one fails at construction.
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _listProvider = listProvider ?? throw new ArgumentNullException(nameof(listProvider));
            _notifier = notifier ?? throw new ArgumentNullException(nameof(notifier));
        }

        /// <summary>
        /// <see cref="ITreatmentFromFavoritesManager.GetTreatmentFavoritesSelectionAsync"/>
        /// </summary>
        public virtual async Task<IEnumerable<IFavoriteTreatmentSelection>> GetTreatmentFavoritesSelectionAsync()
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);
            // The provider call is made only after the reset has finished, so the request is built
            // with the reset configuration.
            Task<IEnumerable<IFavoriteTreatmentSelection>> request = _listProvider.GetTreatmentFavoritesSelectionAsync();
            return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentFromFavorites, request);
        }

        /// <summary>
        /// <see cref="ITreatmentFromFavoritesManager.SaveTreatmentFromFavoritesAsync"/>
        /// </summary>
        public virtual async Task SaveTreatmentFromFavoritesAsync(ITreatmentFromFavorites treatmentFromFavorites)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);
            Task request = _notifier.SaveTreatmentFromFavoritesAsync(treatmentFromFavorites);
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleTreatmentFromFavorites, request);
            // Sent only after the save request has been awaited, so listeners react only to a
            // completed save.
            await _messageHub.SendAsync(new TreatmentFromFavoritesSaved());
        }
    }
}
