/*
 * Gathers what is shown about one animal: performance PDF bytes, cattle detail, cattle status and
 * several permission flags. Each method that calls a web service first resets the default web
 * service configuration and then routes the provider task through IxnoVanWSExceptionHandler. The
 * flags are computed synchronously from the shared VALMELIN number selection status and the
 * logged-in user, then wrapped in completed tasks.
 */
namespace IxnoVan.Domain.Managers
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Taldara.Components.Exceptions;
    using Localizations;
    using IxnoVan.Domain.DataObjects;
    using IxnoVan.Domain.Interfaces;
    using VALMELIN.Domain.DataObjects;
    using VALMELINLocalized = VALMELIN.Localizations.Localized;

    public class AnimalOverviewManager : IAnimalOverviewManager
    {
        /// <summary>
        /// Membership ID that IsCattleMukuCertifiableAsync looks for among the breeding
        /// organisation memberships.
        /// </summary>
        private const int MotherCowBreedOrg = 9;

        private readonly ICattleStatusProvider _cattleStatusProvider;

        private readonly VALMELIN.Domain.Managers.ICurrentLoginUserInfo _currentLoginUserInfo;

        private readonly IWebserviceConfigurator _webserviceConfigurator;

        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;

        private readonly IAnimalDetailProvider _animalDetailProvider;

        private readonly IPerformanceDataService _performanceDataService;

        public AnimalOverviewManager(
            IPerformanceDataService performanceDataService,
            IAnimalDetailProvider animalDetailProvider,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            ICattleStatusProvider cattleStatusProvider,
            VALMELIN.Domain.Managers.ICurrentLoginUserInfo currentLoginUserInfo,
            IWebserviceConfigurator webserviceConfigurator)
        {
            _cattleStatusProvider = cattleStatusProvider ?? throw new ArgumentNullException(nameof(cattleStatusProvider));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _animalDetailProvider = animalDetailProvider ?? throw new ArgumentNullException(nameof(animalDetailProvider));
            _performanceDataService = performanceDataService ?? throw new ArgumentNullException(nameof(performanceDataService));
        }

        public virtual async Task<byte[]> GetPerformancePdfBytesAsync(string earTagNumber)
        {
            // Empty and whitespace-only ear tags are rejected the same way as null, before any
            // configuration reset or service call.
            if (string.IsNullOrWhiteSpace(earTagNumber))
            {
                throw new ArgumentNullException(nameof(earTagNumber));
            }

            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_performanceDataService.GetPerformancePdfBytesAsync(earTagNumber));
        }

        public virtual async Task<bool> AnyBreedingOrganizationMembership()
        {
            // Reads the membership flag directly; no service is called.
            return await Task.FromResult(_valmelinNumberSelectionStatus.HasZoMembership);
        }

        public virtual async Task<bool> CanShowHealthDataAsync(string eartagNumber)
        {
            // Health data is shown when either a VALMELIN number is selected or the logged-in user has
            // one of their own.
            return await Task.FromResult(_valmelinNumberSelectionStatus.CurrentValmelinNumber != null || _currentLoginUserInfo.CurrentUser?.VALMELINNumber != null);
        }

        public virtual async Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber)
        {
            // The try also covers the configuration reset, so a failure there is wrapped as well.
            try
            {
                await _webserviceConfigurator.ResetDefaultConfigAsync(true);

                // The foreign flag is not passed, so the detail provider uses its default of
                // false.
                return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_animalDetailProvider.GetAsync(earTagNumber));
            }
            catch (Exception e)
            {
                // Every exception becomes a DomainException titled for the animal overview, with
                // the original kept as the inner exception. An empty message is replaced by the
                // generic unknown-error text.
                throw new DomainException(Localized.titleAnimalOverview, string.IsNullOrEmpty(e.Message) ? VALMELINLocalized.msgUnknownError : e.Message, e);
            }
        }

        public virtual async Task<bool> IsCattleMukuCertifiableAsync(string earTagNumber)
        {
            // Both a selected VALMELIN number and a membership with ID 9 are required.
            return await Task.FromResult(_valmelinNumberSelectionStatus.CurrentValmelinNumber != null && _valmelinNumberSelectionStatus.ZoMemberships.Any(z =>
            {
                // The && short-circuits, so memberships are searched only when a number is
                // selected. For example, a selected number with membership IDs 3 and 9 yields
                // true, while IDs 3 and 4 yield false.
                return z.MembershipId == MotherCowBreedOrg;
            }));
        }

        public virtual async Task<int> GetCattleStatusAsync(string eartag)
        {
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);
       
            var result = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(_cattleStatusProvider.GetCattleStatusAsync(eartag));

            // Callers receive only the history state number; the rest of the status result is
            // dropped.
            return result.CattleHistoryState;
        }
    }
}
