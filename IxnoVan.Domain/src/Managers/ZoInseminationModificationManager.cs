/*
 * Loads one existing insemination record into an editable registry, then updates or deletes that
 * record through the web service. InitializeAsync must run first because it stores the record
 * whose insemination id every later update or delete sends. Both write paths follow the same
 * order: reset the web service configuration, call the service through IxnoVanWSExceptionHandler,
 * and then publish a success message on the message hub. The registry validator is applied before
 * an update so that the contract sent to the service reflects any fields it clears.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Exceptions;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Webservice.Interfaces;
using System;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;

namespace IxnoVan.Domain.Managers
{
    public class ZoInseminationModificationManager : IZoInseminationModificationManager
    {
        private readonly IIxnoVanWS _webService;
        private readonly IMessageHub _messageHub;
        private readonly IZoInseminationBreedingBullSelection _bullSelection;
        private readonly IZoInseminationRegistryInitilizer _zoInseminationRegistryInitilizer;
        private readonly IZoInseminationRegistryValidator _zoInseminationRegistryValidator;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        /// <summary>
        /// Set only by InitializeAsync; the update and delete methods read its InseminationId.
        /// </summary>
        private IZoInseminationById _zoInseminationById;
        public ZoInseminationModificationManager(IIxnoVanWS webService, IMessageHub messageHub, IZoInseminationBreedingBullSelection bullSelection, IZoInseminationRegistryInitilizer zoInseminationRegistryInitilizer, IZoInseminationRegistryValidator zoInseminationRegistryValidator, IWebserviceConfigurator webserviceConfigurator)
        {
            _webService = webService ?? throw new ArgumentNullException(nameof(webService));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _bullSelection = bullSelection ?? throw new ArgumentNullException(nameof(bullSelection));
            _zoInseminationRegistryInitilizer = zoInseminationRegistryInitilizer ?? throw new ArgumentNullException(nameof(zoInseminationRegistryInitilizer));
            _zoInseminationRegistryValidator = zoInseminationRegistryValidator ?? throw new ArgumentNullException(nameof(zoInseminationRegistryValidator));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
        }

        public virtual IZoInseminationById ZoInseminationById => _zoInseminationById;

        /// <summary>
        /// The shared initializer runs first, and the record's values then overwrite what it set,
        /// so the edit form shows the stored insemination rather than defaults.
        /// </summary>
        public virtual async Task InitializeAsync(IInitialZoInseminationRegistry initialZoInseminationRegistry, IZoInseminationById zoInseminationById)
        {
            await _zoInseminationRegistryInitilizer.InitializeAsync(initialZoInseminationRegistry);
            _zoInseminationById = zoInseminationById;
            // A record without a date falls back to the current date and time.
            initialZoInseminationRegistry.InseminationDate = zoInseminationById.InseminationDate ?? DateTime.Now;
            initialZoInseminationRegistry.ValmelinNumber = zoInseminationById.InseminationHusbandryValmelinNumber;
            // Manual entry is the default; it is replaced below when the record refers to a
            // seed-stock bull.
            initialZoInseminationRegistry.BullType = BullType.ManualEntry;
            initialZoInseminationRegistry.SelectedBullEartagNumber = zoInseminationById.BullEarTagNumber;
            initialZoInseminationRegistry.SexingMethod = zoInseminationById.SexingMethod;
            initialZoInseminationRegistry.Gender = null;
            // A null or empty sexing text leaves Gender null. Otherwise any text containing "x" in
            // either case maps to Female and anything else to Male; for example "X" gives Female
            // and "Y" gives Male.
            if (!string.IsNullOrEmpty(zoInseminationById.Sexing))
            {
                initialZoInseminationRegistry.Gender = zoInseminationById.Sexing.ToLower().Contains("x") ? Gender.Female : Gender.Male;
            }

            // A seed id means the bull came from seed stock, so it becomes the bull identity and
            // overrides the manual-entry bull type set above.
            if (zoInseminationById.BullSeedId != null)
            {
                initialZoInseminationRegistry.BullIdentity = zoInseminationById.BullSeedId;
                initialZoInseminationRegistry.BullType = BullType.FromSeedStock;
            }
        }

        public virtual async Task<System.Collections.Generic.IEnumerable<ISeedInfo>> GetBreedingBullsAsync(BullType bullType)
        {
            return await _bullSelection.GetBreedingBullsAsync(bullType);
        }

        /// <summary>
        /// The id comes from the stored record and not from the passed registry, so the record
        /// loaded in InitializeAsync decides which insemination is changed.
        /// </summary>
        public virtual async Task UpdateZoInseminationAsync(IZoInseminationRegistry zoInsemination)
        {
            if (zoInsemination == null) throw new ArgumentNullException(nameof(zoInsemination));
            if (!_zoInseminationById.InseminationId.HasValue) throw new InvalidOperationException($"Insemination Id is not set.");

            await _webserviceConfigurator.ResetDefaultConfigAsync();
            // Validation must run before ToWebServiceContract because the validator can clear ear
            // tag, gender and sexing method for seed-stock bulls.
            ValidateOnRegistration(zoInsemination);
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleZoInseminationRegistry, _webService.UpdateZoInseminationAsync(zoInsemination.ToWebServiceContract(), _zoInseminationById.InseminationId.Value));
            // This is reached only after the awaited request returns; an exception from it skips
            // the success message.
            await _messageHub.SendAsync(new ZoInseminationUpdatedSuccessfully());
        }

        /// <summary>
        /// Only the stored insemination id is sent; the registry argument is only checked for null.
        /// </summary>
        public virtual async Task DeleteZoInseminationAsync(IZoInseminationRegistry zoInsemination)
        {
            if (zoInsemination == null) throw new ArgumentNullException(nameof(zoInsemination));
            if (!_zoInseminationById.InseminationId.HasValue) throw new InvalidOperationException($"Insemination Id is not set.");

            await _webserviceConfigurator.ResetDefaultConfigAsync();
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleZoInseminationRegistry, _webService.DeleteZoInseminationAsync(_zoInseminationById.InseminationId.Value));
            await _messageHub.SendAsync(new ZoInseminationDeletedSuccessFully());
        }

        public virtual void ValidateOnRegistration(IZoInseminationRegistry zoInseminationRegistry)
        {
            _zoInseminationRegistryValidator.ValidateOnRegistration(zoInseminationRegistry);
        }
    }
}
