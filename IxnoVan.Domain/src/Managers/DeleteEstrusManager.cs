/*
 * Deletes one estrus record through the IxnoVan web service. It resets the web service
 * configuration, calls the delete with the given id and then posts a DeleteEstrusChanged message.
 * Each step is awaited before the next, so the message always follows the delete call.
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
    public class DeleteEstrusManager : IDeleteEstrusManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IIxnoVanWS _ixnoVanWs;
        private readonly IMessageHub _messageHub;

        /// <summary>
        /// Every dependency is required; a null one throws ArgumentNullException with its name.
        /// </summary>
        public DeleteEstrusManager(IIxnoVanWS ixnoVanWs,
            IMessageHub messageHub,
            IWebserviceConfigurator webserviceConfigurator)
        {
            _webserviceConfigurator =
                webserviceConfigurator ??
                throw new ArgumentNullException(nameof(webserviceConfigurator));

            _ixnoVanWs =
                ixnoVanWs ??
                throw new ArgumentNullException(nameof(ixnoVanWs));

            _messageHub =
                messageHub ??
                throw new ArgumentNullException(nameof(messageHub));
        }

        public virtual async Task DeleteEstrusAsync(long id)
        {
            await _webserviceConfigurator
                .ResetDefaultConfigAsync(true);

            // The delete task is wrapped with HandleAsync, which is given the localized title for
            // a failed delete.
            await _ixnoVanWs.DeleteEstrusAsync(id)
                .HandleAsync(Localized.msgTitleDeleteEstrusFailed);

            // Listeners get this message only after the delete step has returned.
            await _messageHub
                .SendAsync(new DeleteEstrusChanged());
        }
    }
}
