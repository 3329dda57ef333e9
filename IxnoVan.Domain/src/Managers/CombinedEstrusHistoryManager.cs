/*
 * Loads an animal's estrus history from the IxnoVan web service and maps the contract to a domain
 * combined estrus history. Each call resets the web service configuration and reads whether the
 * selected VALMELIN number has a ZO membership. That value goes into the request as the stock
 * farmer flag. The request runs through the shared exception handler with a localized error title,
 * and the contract is mapped with the injected factories for the history and its events.
 */
using System;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Responses;

namespace IxnoVan.Domain.Managers
{
    public class CombinedEstrusHistoryManager : ICombinedEstrusHistoryManager
    {
        private readonly IIxnoVanWS _ixnoVanWs;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly Func<ICombinedEstrusHistory> _combinedEstrusHistoryFactory;
        private readonly Func<ICombinedEvent> _combinedEventFactory;

        public CombinedEstrusHistoryManager(
            IIxnoVanWS ixnoVanWs,
            IWebserviceConfigurator webserviceConfigurator,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            Func<ICombinedEstrusHistory> combinedEstrusHistoryFactory,
            Func<ICombinedEvent> combinedEventFactory)
        {
            _ixnoVanWs = ixnoVanWs ?? throw new ArgumentNullException(nameof(ixnoVanWs));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _combinedEstrusHistoryFactory = combinedEstrusHistoryFactory ?? throw new ArgumentNullException(nameof(combinedEstrusHistoryFactory));
            _combinedEventFactory = combinedEventFactory ?? throw new ArgumentNullException(nameof(combinedEventFactory));
        }

        public virtual async Task<ICombinedEstrusHistory> GetCombinedEstrusHistoryAsync(string earTagNumber)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);
            // Read on every call, after the reset, so a change of the selected number between
            // calls is picked up.
            bool isStockFarmer = _valmelinNumberSelectionStatus.HasZoMembership;

            var estrusHistoryRequest = _ixnoVanWs.GetEstrusHistory(earTagNumber, isStockFarmer);
            // Unlike the batch arrival managers, this passes a localized error title to the
            // handler along with the task.
            var estrusHistoryContract = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.msgTitleGetEstrusHistoryError, estrusHistoryRequest);
            return estrusHistoryContract.ToDomainModel(_combinedEstrusHistoryFactory, _combinedEventFactory);
        }
    }
}
