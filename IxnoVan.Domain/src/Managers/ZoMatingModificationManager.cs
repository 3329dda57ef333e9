/*
 * Loads an existing mating record for editing and then updates or deletes it through the web
 * service, using the insemination id of the stored record. The record is stored by InitializeAsync
 * or the property setter, and both write methods need it. Each write resets the web service
 * configuration, sends the request through IxnoVanWSExceptionHandler and then publishes a success
 * message.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Webservice.Interfaces;
using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;

namespace IxnoVan.Domain.Managers
{
    public class ZoMatingModificationManager : IZoMatingModificationManager
    {
        private readonly IIxnoVanWS _webService;
        private readonly IMessageHub _messageHub;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        /// <summary>
        /// Holds the record being edited. Both write methods read its InseminationId.
        /// </summary>
        private IZoInseminationById _zoInseminationById;
        public ZoMatingModificationManager(IIxnoVanWS webService, IMessageHub messageHub, IWebserviceConfigurator webserviceConfigurator)
        {
            _webService = webService ?? throw new ArgumentNullException(nameof(webService));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
        }

        public virtual IZoInseminationById ZoInseminationById
        {
            get { return _zoInseminationById; }
            set { _zoInseminationById = value; }
        }

        public virtual async Task DeleteZoMatingAsync()
        {
            // A missing record or a missing id both raise NullReferenceException before any web
            // service call.
            if (_zoInseminationById?.InseminationId == null) throw new NullReferenceException(nameof(_zoInseminationById));

            await _webserviceConfigurator.ResetDefaultConfigAsync();
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleZoMatingModification, _webService.DeleteZoMatingAsync(_zoInseminationById.InseminationId.Value));
            await _messageHub.SendAsync(new ZoMatingDeletedSuccessfully());
        }

        public virtual async Task InitializeAsync(IInitialZoMatingRegistry initialZoMatingRegistry, IZoInseminationById zoInseminationById)
        {
            if (initialZoMatingRegistry == null) throw new ArgumentNullException(nameof(initialZoMatingRegistry));
            // Stored before the date helpers run, because InitializeInseminationDateTo reads it
            // through the ZoInseminationById property.
            _zoInseminationById = zoInseminationById ?? throw new ArgumentNullException(nameof(zoInseminationById));

            InitializeInseminationDate(initialZoMatingRegistry, zoInseminationById);
            initialZoMatingRegistry.ValmelinNumber = zoInseminationById.InseminationHusbandryValmelinNumber;
            // A null Unobserved flag is shown as false.
            initialZoMatingRegistry.IsUnobserved = zoInseminationById.Unobserved.GetValueOrDefault();
            InitializeInseminationDateTo(initialZoMatingRegistry, zoInseminationById);
            initialZoMatingRegistry.BullEartagNumber = zoInseminationById.BullEarTagNumber;

            // Completes at once; nothing in this method waits on I/O.
            await Task.FromResult(false);
        }

        public virtual async Task ModifyZoMatingAsync(IZoMatingRegistry zoMatingRegistry)
        {
            if (_zoInseminationById?.InseminationId == null) throw new NullReferenceException(nameof(_zoInseminationById));

            await _webserviceConfigurator.ResetDefaultConfigAsync();
            // The id comes from the stored record and not from the passed registry.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleZoInseminationRegistry, _webService.UpdateZoMatingAsync(zoMatingRegistry.ToWebServiceContract(), _zoInseminationById.InseminationId.Value));
            await _messageHub.SendAsync(new ZoMatingUpdatedSuccessfully());
        }

        /// <summary>
        /// Copies the end date. Only a value equal to DateTime.Today, which is today at midnight,
        /// becomes the current time. For example, today 00:00 becomes now, while today 14:30 or
        /// yesterday 00:00 are kept.
        /// </summary>
        protected virtual void InitializeInseminationDateTo(IInitialZoMatingRegistry initialZoMatingRegistry, IZoInseminationById zoInseminationById)
        {
            initialZoMatingRegistry.InseminationDateTo = zoInseminationById.InseminationDateTo;
            if (ZoInseminationById.InseminationDateTo == null)
                return;

            if (zoInseminationById.InseminationDateTo == DateTime.Today) initialZoMatingRegistry.InseminationDateTo = DateTime.Now;
        }

        /// <summary>
        /// Same rule as the end date. A null date stays null, and a date exactly at today's
        /// midnight becomes DateTime.Now.
        /// </summary>
        protected virtual void InitializeInseminationDate(IInitialZoMatingRegistry initialZoMatingRegistry, IZoInseminationById zoInseminationById)
        {
            initialZoMatingRegistry.InseminationDate = zoInseminationById.InseminationDate;
            if (zoInseminationById.InseminationDate.HasValue)
                if (zoInseminationById.InseminationDate.Value == DateTime.Today) initialZoMatingRegistry.InseminationDate = DateTime.Now;
        }
    }
}
