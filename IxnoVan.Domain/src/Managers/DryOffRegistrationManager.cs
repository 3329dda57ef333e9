/*
 * Registers a dry-off for one animal through the IxnoVan web service. It resets the web service
 * configuration, sends the ear tag number and the date, and then posts a BreedingNotificationSent
 * message. Each step is awaited before the next.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Webservice.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class DryOffRegistrationManager : IDryOffRegistrationManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IMessageHub _messageHub;
        private readonly IIxnoVanWS _ixnoVanWs;

        /// <summary>
        /// Every dependency is required; a null one throws ArgumentNullException with its name.
        /// </summary>
        public DryOffRegistrationManager(IIxnoVanWS ixnoVanWs,
            IMessageHub messageHub,
            IWebserviceConfigurator webserviceConfigurator)
        {
            _webserviceConfigurator = webserviceConfigurator ??
                                      throw new ArgumentNullException(nameof(webserviceConfigurator));

            _ixnoVanWs = ixnoVanWs ?? throw new ArgumentNullException(nameof(ixnoVanWs));

            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
        }

        public virtual async Task RegisterDryOffAsync(DateTime dryOffDate, string earTagNumber)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // dryOffDate.Date drops the time of day, so any time on the same day sends the same
            // value.
            await _ixnoVanWs.RegisterDryOffAsync(earTagNumber, dryOffDate.Date)
                .HandleAsync(Localized.msgTitleRegisterDryError);

            // Posted only after the registration step has returned.
            await _messageHub.SendAsync(new BreedingNotificationSent());
        }
    }
}
