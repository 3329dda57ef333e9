/*
 * Sets up a new insemination registry, lists breeding bulls for a chosen bull type and registers
 * the completed insemination through the web service. InitializeAsync fills defaults, including
 * the bull type that the last successful registration saved in metadata. Registration is a
 * sequence of steps: validation, the insemination request, a second insemination request, saving
 * the bull type, and a success message on the hub. Bull selection is only forwarded as a hub
 * message.
 */
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Exceptions;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Webservice.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Webservice.Responses;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Managers
{
    public class ZoInseminationRegistryManager : IZoInseminationRegistryManager
    {
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IIxnoVanWS _webService;
        private readonly IMessageHub _messageHub;
        private readonly Func<ISeedInfo> _seedInfoFactory;
        private readonly IZoInseminationRegistryValidator _zoInseminationRegistryValidator;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly ISCMetadataManager _scMetadataManager;

        public ZoInseminationRegistryManager(IValmelinNumberSelectionStatus valmelinNumberSelectionStatus, IIxnoVanWS webService, IMessageHub messageHub, Func<ISeedInfo> seedInfoFactory, IZoInseminationRegistryValidator zoInseminationRegistryValidator, IWebserviceConfigurator webserviceConfigurator, ICurrentLoginUserInfo currentLoginUserInfo, ISCMetadataManager scMetadataManager)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _webService = webService ?? throw new ArgumentNullException(nameof(webService));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _seedInfoFactory = seedInfoFactory ?? throw new ArgumentNullException(nameof(seedInfoFactory));
            _scMetadataManager = scMetadataManager ?? throw new ArgumentNullException(nameof(scMetadataManager));
            _zoInseminationRegistryValidator = zoInseminationRegistryValidator ?? throw new ArgumentNullException(nameof(zoInseminationRegistryValidator));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
        }

        public virtual async Task RegisterZoInseminationAsync(IZoInseminationRegistry zoInseminationRegistry)
        {
            // Every web service call here is preceded by this reset so that it runs with the
            // default configuration.
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            // Runs before the contract is built because the validator may clear seed-stock fields
            // on the registry.
            ValidateOnRegistration(zoInseminationRegistry);
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleZoInseminationRegistry, _webService.RegisterZoInseminationAsync(zoInseminationRegistry.ToWebServiceContract(), zoInseminationRegistry.EarTagNumber));
            // By this point the first request has completed. A failure in these steps is reported,
            // but nothing here undoes that request.
            try
            {
                await _webService.RegisterInseminationAsync(zoInseminationRegistry.EarTagNumber, zoInseminationRegistry.InseminationDate, 2);
                // The saved bull type is read back by InitializeAsync, so the next new registry
                // starts with the bull type used here.
                await _scMetadataManager.SaveInseminationBullTypeAsync(zoInseminationRegistry.BullType);
            }
            catch (Exception e)
            {
                // Any exception becomes a ZoInseminationException that keeps the original as its
                // inner exception; an empty message is replaced by the generic unknown-error text.
                throw new ZoInseminationException(Localized.titleZoInseminationRegistry, $"{Localized.msgErrorZoInsemination}: {(String.IsNullOrEmpty(e.Message) ? VALMELIN.Localizations.Localized.msgUnknownError : e.Message)}", e);
            }

            await _messageHub.SendAsync(new ZoInseminationRegistrationSuccessful());
        }

        /// <summary>
        /// Fills defaults and choice lists. Unlike the modification manager, it never reads an
        /// existing record.
        /// </summary>
        public virtual async Task InitializeAsync(IInitialZoInseminationRegistry zoInseminationRegistry)
        {
            // Today at midnight, with no time of day.
            zoInseminationRegistry.InseminationDate = DateTime.Today;
            zoInseminationRegistry.BullType = await _scMetadataManager.GetZoInseminationBullTypeAsync();
            zoInseminationRegistry.SexingMethod = SexingMethod.Untreated;
            // The explicitly selected VALMELIN number wins, and the logged-in user's number is the
            // fallback. The result is null if neither is set.
            zoInseminationRegistry.ValmelinNumber = _valmelinNumberSelectionStatus.CurrentValmelinNumber ?? _currentLoginUserInfo.CurrentUser?.VALMELINNumber;
            // Each list holds every value of its enum in declaration order, so a new enum member
            // appears in the choices without further changes.
            zoInseminationRegistry.BullTypes = Enum.GetValues(typeof(BullType)).Cast<BullType>().ToList();
            zoInseminationRegistry.SexingMethods = Enum.GetValues(typeof(SexingMethod)).Cast<SexingMethod>().ToList();
            zoInseminationRegistry.Genders = Enum.GetValues(typeof(Gender)).Cast<Gender>().ToList();
        }

        /// <summary>
        /// Returns a new list on each call, with each web service contract mapped through the
        /// seed-info factory.
        /// </summary>
        public virtual async Task<System.Collections.Generic.IEnumerable<ISeedInfo>> GetBreedingBullsAsync(BullType bullType)
        {
            var list = new System.Collections.Generic.List<ISeedInfo>();
            await _webserviceConfigurator.ResetDefaultConfigAsync();
            switch (bullType)
            {
                // Seed-stock bulls come from a separate service call that takes no bull type.
                case BullType.FromSeedStock:
                    var seedStockBulls = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_webService.GetZoBullSeedsAsync());
                    list.AddRange(seedStockBulls.Select(contract =>  contract.ToSeedInfoDomain(_seedInfoFactory)));
                    break;
                // These three list types share one call; the enum's integer value chooses the list
                // on the service side, so their numeric values must match what the service
                // expects.
                case BullType.FromShbBreedingBullList:
                case BullType.FromBreedingBullListBvch:
                case BullType.FromTheBullList:
                    var bulls = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_webService.GetZoBullsAsync((int)bullType));
                    list.AddRange(bulls.Select(contract => contract.ToSeedInfoDomain(_seedInfoFactory)));
                    break;
                // Any other value, including ManualEntry, has no list to fetch and is rejected.
                default:
                    throw new ArgumentOutOfRangeException(nameof(bullType), bullType, null);
            }

            return list;
        }

        /// <summary>
        /// Only publishes the selection; subscribers on the hub react to it.
        /// </summary>
        public virtual async Task SelectBullAsync(ISeedInfo seedInfo)
        {
            await _messageHub.SendAsync(new ZoInseminationRegistryBullSelectedSuccessfullyMessage(seedInfo));
        }

        public virtual void ValidateOnRegistration(IZoInseminationRegistry zoInseminationRegistry)
        {
            _zoInseminationRegistryValidator.ValidateOnRegistration(zoInseminationRegistry);
        }
    }
}
