using System;
using IxnoVan.Domain.Event_Messages;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using Localized = IxnoVan.Localizations.Localized;
using System.Threading.Tasks;
using IxnoVan.Domain.Common;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Registers heats and inseminations, then notifies the breeding list so it refreshes.
    /// </summary>
    public class EstrusRegistrationManager : IEstrusRegistrationManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IIxnoVanWS _ixnoVanWS;
        private readonly IMessageHub _messageHub;

        public EstrusRegistrationManager(IIxnoVanWS ixnoVanWS, IMessageHub messageHub, IWebserviceConfigurator webserviceConfigurator)
        {
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _ixnoVanWS = ixnoVanWS ?? throw new ArgumentNullException(nameof(ixnoVanWS));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
        }

        /// <summary>
        /// Only the date part is sent. An event entered at 14:30 is registered as midnight of that
        /// day.
        /// </summary>
        public virtual async Task RegisterEstrusAsync(string earTagNumber, DateTime estrusDate, int estrusCategory)
        {
            // Reset default config, because the webservice configurator doesn't have an appointed working focus at the time IxnoVan is started.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // Register estrus
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                Localized.msgTitleEstrusRegistrationError, _ixnoVanWS.RegisterEstrusAsync(earTagNumber, estrusDate.Date, estrusCategory));
            
            // Inform breeding list about new data
            await _messageHub.SendAsync(new BreedingNotificationSent());
        }

        /// <summary>
        /// Same flow as RegisterEstrusAsync, with the same date truncation and the same error
        /// title.
        /// </summary>
        public async Task RegisterInseminationAsync(string earTagNumber, DateTime eventDate, int estrusCategory)
        {
            // Reset default config, because the webservice configurator doesn't have an appointed working focus at the time IxnoVan is started.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // Register insemination
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                Localized.msgTitleEstrusRegistrationError, _ixnoVanWS.RegisterInseminationAsync(earTagNumber, eventDate.Date, estrusCategory));
            
            // Inform breeding list about new data
            await _messageHub.SendAsync(new BreedingNotificationSent());
        }
    }
}
