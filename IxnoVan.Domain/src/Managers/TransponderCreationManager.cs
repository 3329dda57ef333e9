/*
 * Saves a cow's transponder number. TransponderCreationManager sends the number to the web service
 * through ITransponderNotifier, writes it to the local cattle entity and then announces the change
 * on the message hub. A number of zero means removal, so the manager asks the notifier to delete
 * instead of submit. TransponderNotifier is the notifier that turns these calls into web service
 * requests keyed by ear tag number.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// <see cref="ITransponderCreationManager"/>
    /// </summary>
    public class TransponderCreationManager : ITransponderCreationManager
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly ICattleEntityRepo _cattleEntityRepo;
        private readonly ITransponderNotifier _transponderNotifier;
        private readonly IMessageHub _messageHub;

        /// <summary>
        /// <see cref="TransponderCreationManager"/>
        /// </summary>
        public TransponderCreationManager(
            IMessageHub messageHub,
            ITransponderNotifier transponderNotifier,
            ICattleEntityRepo cattleEntityRepo,
            IWebserviceConfigurator webserviceConfigurator)
        {
            // Each dependency is required, and a null one fails at construction rather than at
            // first use.
            _cattleEntityRepo = cattleEntityRepo ?? throw new ArgumentNullException(nameof(cattleEntityRepo));
            _webserviceConfigurator = webserviceConfigurator ?? throw new System.ArgumentNullException(nameof(webserviceConfigurator));
            _transponderNotifier = transponderNotifier ?? throw new ArgumentNullException(nameof(transponderNotifier));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
        }

        #region Implementation of ITransponderCreationManager

        /// <summary>
        /// <see cref="ITransponderCreationManager.SaveTransponderAsync"/>
        /// </summary>
        public virtual async Task SaveTransponderAsync(TransponderData transponderData)
        {
            // Awaited before either notifier task is created, because the request starts when its
            // argument is evaluated.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // Zero means the cow should have no transponder, so the deletion request is sent
            // instead of a submission.
            if (transponderData.Number != 0)
            {
                await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.lblSubmitTransponderNumber,
                    _transponderNotifier.SubmitTransponderAsync(transponderData));
            }
            else
            {
                await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.lblDeleteTransponderNumber,
                    _transponderNotifier.DeleteTransponderAsync(transponderData));
            }

            // Runs for both branches, so after a deletion the local entity stores 0.
            await _cattleEntityRepo.UpdateCattleEntity(transponderData.EartagNumber, transponderData.Number);

            // For example, 1234 is sent as "1234", while 0 becomes an empty string so that
            // listeners show no number.
            await _messageHub.SendAsync(new TransponderNumberChanged()
            {
                TransponderNumberStr = transponderData.Number != 0 ? transponderData.Number.ToString() : String.Empty
            });
        }

        #endregion
    }

    /// <summary>
    /// <see cref="TransponderNotifier"/>
    /// </summary>
    public class TransponderNotifier : ITransponderNotifier
    {
        private readonly Webservice.Interfaces.IIxnoVanWS _ixnoVanWs;

        /// <summary>
        /// <see cref="TransponderNotifier"/>
        /// </summary>
        public TransponderNotifier(Webservice.Interfaces.IIxnoVanWS ixnoVanWs)
        {
            _ixnoVanWs = ixnoVanWs ?? throw new ArgumentNullException(nameof(ixnoVanWs));
        }

        #region Implementation of ITransponderNotifier

        /// <summary>
        /// <see cref="ITransponderNotifier.SubmitTransponderAsync"/>
        /// </summary>
        public virtual async Task SubmitTransponderAsync(TransponderData transponderData)
        {
            // Only the number goes into the request body; the ear tag number that identifies the
            // cow is passed separately.
            Webservice.Requests.AddOrUpdateZoTransponderRequest request = new Webservice.Requests.AddOrUpdateZoTransponderRequest()
            {
                TransponderCode = transponderData.Number
            };

            await _ixnoVanWs.SubmitTransponderNumberAsync(request, transponderData.EartagNumber);
        }

        /// <summary>
        /// <see cref="ITransponderNotifier.DeleteTransponderAsync"/>
        /// </summary>
        public virtual async Task DeleteTransponderAsync(TransponderData transponderData)
        {
            // Deletion needs only the ear tag number; the transponder number is not sent.
            await _ixnoVanWs.DeleteTransponderNumberAsync(transponderData.EartagNumber);
        }

        #endregion
    }
}
