/*
 * Registers a new mating by sending it to the web service as an insemination, followed by a second
 * insemination request. InitializeAsync only sets the VALMELIN number, preferring the explicitly
 * selected one over the logged-in user's. A success message goes on the hub only after both
 * requests complete.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Exceptions;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Webservice.Interfaces;
using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Managers
{
    public class ZoMatingRegistryManager : IZoMatingRegistryManager
    {
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IIxnoVanWS _webService;
        private readonly IMessageHub _messageHub;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;

        public ZoMatingRegistryManager(IValmelinNumberSelectionStatus valmelinNumberSelectionStatus, IIxnoVanWS webService, IMessageHub messageHub, IWebserviceConfigurator webserviceConfigurator, ICurrentLoginUserInfo currentLoginUserInfo)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _webService = webService ?? throw new ArgumentNullException(nameof(webService));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
        }

        public virtual async Task InitializeAsync(IInitialZoMatingRegistry initialZoMatingRegistry)
        {
            // The selected number wins and the user's number is the fallback; if neither is set,
            // the number is null.
            initialZoMatingRegistry.ValmelinNumber = _valmelinNumberSelectionStatus.CurrentValmelinNumber ?? _currentLoginUserInfo.CurrentUser?.VALMELINNumber;
            await Task.FromResult(false);
        }

        public virtual async Task RegisterZoMatingAsync(IZoMatingRegistry zoMatingRegistry)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            // A mating is sent through the same registration call as an insemination, using the
            // mating's own contract and ear tag.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleZoMatingRegistration, _webService.RegisterZoInseminationAsync(zoMatingRegistry.ToWebServiceContract(), zoMatingRegistry.EarTagNumber));
            try
            {
                // A mating without a date is sent with the current date and time.
                await _webService.RegisterInseminationAsync(zoMatingRegistry.EarTagNumber, zoMatingRegistry.InseminationDate ?? DateTime.Now, 2);
            }
            catch (Exception e)
            {
                // The first request has already completed here. Any exception from the second
                // request is wrapped, and an empty message is replaced by the generic
                // unknown-error text.
                throw new ZoInseminationException(Localized.titleZoInseminationRegistry, $"{Localized.msgErrorZoInsemination}: {(String.IsNullOrEmpty(e.Message) ? VALMELIN.Localizations.Localized.msgUnknownError : e.Message)}", e);
            }

            await _messageHub.SendAsync(new ZoMatingRegistrySuccessfullyMessage());
        }
    }
}
