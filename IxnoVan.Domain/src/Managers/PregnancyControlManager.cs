/*
 * Registers a pregnancy check for an animal with the webservice, then sends
 * BreedingNotificationSent on the message hub. The default webservice configuration is reset
 * before the request, and the request goes through HandleRequestTaskAsync with a localized error
 * title.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Domain.Event_Messages;
using static IxnoVan.Domain.IxnoVanWSExceptionHandler;

namespace IxnoVan.Domain.Managers
{
    public class PregnancyControlManager : IPregnancyControlManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IIxnoVanWS _ixnoVanWs;
        private readonly IMessageHub _messageHub;

        public PregnancyControlManager(
            IIxnoVanWS ixnoVanWs,
            IMessageHub messageHub,
            IWebserviceConfigurator webserviceConfigurator)
        {
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _ixnoVanWs = ixnoVanWs ?? throw new ArgumentNullException(nameof(ixnoVanWs));
        }

        public virtual async Task RegisterPregnancyControlAsync(DateTime pregCheckDate, int pregnancyState, string earTagNumber)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            await HandleRequestTaskAsync(
               Localized.msgTitleRegisterPregnancyControlError,
               _ixnoVanWs.RegisterPregnancyControlAsync(earTagNumber, pregCheckDate.Date, pregnancyState));

            // The message is sent only after the registration call has completed.
            await _messageHub.SendAsync(new BreedingNotificationSent());
        }
    }
}
