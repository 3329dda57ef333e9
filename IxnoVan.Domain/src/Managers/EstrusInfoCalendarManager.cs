using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Loads an animal's breeding calendar and answers membership questions for the currently
    /// selected VALMELIN number. It also acts as a bull provider itself by forwarding to the injected
    /// provider.
    /// </summary>
    public class EstrusInfoCalendarManager : IEstrusInfoCalendarManager, IBreedingBullsProvider
    {
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IZoCattleDetailProvider _zoCattleDetailProvider;
        private readonly IBreedingBullsProvider _breedingBulls;
        private readonly IIxnoVanWS _webservice;
        private readonly IWebserviceConfigurator _webserviceConfigurator;

        /// <summary>
        /// Every dependency is required. A null one fails at construction with
        /// ArgumentNullException rather than later, on first use.
        /// </summary>
        public EstrusInfoCalendarManager(IIxnoVanWS webservice, IWebserviceConfigurator webserviceConfigurator, IValmelinNumberSelectionStatus valmelinNumberSelectionStatus, IZoCattleDetailProvider zoCattleDetailProvider, IBreedingBullsProvider breedingBulls)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _zoCattleDetailProvider = zoCattleDetailProvider ?? throw new ArgumentNullException(nameof(zoCattleDetailProvider));
            _breedingBulls = breedingBulls ?? throw new ArgumentNullException(nameof(breedingBulls));
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
        }

        /// <summary>
        /// Returns the calendar for one ear tag. isUpdatingHistory is not read anywhere in this
        /// method.
        /// </summary>
        public virtual async Task<EstrusCalendarData> GetEstrusInfoCalendarAsync(string eartagNumber, bool isUpdatingHistory)
        {
            // Reset default config, because the webservice configurator doesn't have an appointed working focus at the time IxnoVan is started.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // Webservice errors go through the shared exception handler under the calendar error
            // title. What the handler returns on failure decides whether the mapping below is
            // given a null response.
            EstrusCalendarResponse estrusInfoCalendarResponse = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localizations.Localized.msgTitleGetEstrusCalendarError, _webservice.GetEstrusInfoCalendarAsync(eartagNumber));

            // The response carries plain DateTime values, so default(DateTime) (0001-01-01) stands
            // for "no date" and is mapped to null. For example, an animal never inseminated gets a
            // null LatestInseminationDate instead of year 1. CurrentStatus is cast straight to
            // BreedingStatusEnum, so the numeric codes on both sides must stay aligned.
            EstrusCalendarData estrusCalendarData = new EstrusCalendarData()
            {
                AnimalName = estrusInfoCalendarResponse.AnimalName,
                EartagNumber = estrusInfoCalendarResponse.EarTagNumber,
                EstimatedCalvingDate = estrusInfoCalendarResponse.EstimatedCalvingDate == default(DateTime) ? (DateTime?)null
                    : estrusInfoCalendarResponse.EstimatedCalvingDate,
                LatestCalvingDate = estrusInfoCalendarResponse.LatestCalvingDate == default(DateTime) ? (DateTime?)null
                    : estrusInfoCalendarResponse.LatestCalvingDate,
                LatestDryOffDate = estrusInfoCalendarResponse.LatestDryOffDate == default(DateTime) ? (DateTime?)null
                    : estrusInfoCalendarResponse.LatestDryOffDate,
                LatestEstrusDate = estrusInfoCalendarResponse.LatestEstrusDate == default(DateTime) ? (DateTime?)null
                    : estrusInfoCalendarResponse.LatestEstrusDate,
                LatestInseminationDate = estrusInfoCalendarResponse.LatestInseminationDate == default(DateTime) ? (DateTime?)null
                    : estrusInfoCalendarResponse.LatestInseminationDate,
                LatestPregancyControlDate = estrusInfoCalendarResponse.LatestPregnancyControlDate == default(DateTime) ? (DateTime?)null
                    : estrusInfoCalendarResponse.LatestPregnancyControlDate,
                MinimalWaitingTime = estrusInfoCalendarResponse.MinimalWaitingTime == default(DateTime) ? (DateTime?)null
                    : estrusInfoCalendarResponse.MinimalWaitingTime,
                NextBeginningOfHeatDetection = estrusInfoCalendarResponse.NextBeginningOfHeatDetectionDate == default(DateTime) ? (DateTime?)null
                    : estrusInfoCalendarResponse.NextBeginningOfHeatDetectionDate,
                NextCalvingDate = estrusInfoCalendarResponse.NextCalvingDate == default(DateTime) ? (DateTime?)null
                    : estrusInfoCalendarResponse.NextCalvingDate,
                NextDryOffDate = estrusInfoCalendarResponse.NextDryOffDate == default(DateTime) ? (DateTime?)null
                    : estrusInfoCalendarResponse.NextDryOffDate,
                NextEstrusDate = estrusInfoCalendarResponse.NextEstrusDate == default(DateTime) ? (DateTime?)null
                    : estrusInfoCalendarResponse.NextEstrusDate,
                NextPregancyControlDate = estrusInfoCalendarResponse.NextPregnancyControlDate == default(DateTime) ? (DateTime?)null
                    : estrusInfoCalendarResponse.NextPregnancyControlDate,
                BreedingStatus = (BreedingStatusEnum)estrusInfoCalendarResponse.CurrentStatus,
                BullName = estrusInfoCalendarResponse.BullName
            };

            return estrusCalendarData;
        }

        /// <summary>
        /// True when any breeding organisation membership of the selected VALMELIN number allows
        /// own-stock insemination, and false when there are no memberships at all. Task.FromResult
        /// only wraps a synchronous answer.
        /// </summary>
        public virtual async Task<bool> IsOwnStockInseminatorAsync()
        {
            return await Task.FromResult(_valmelinNumberSelectionStatus.ZoMemberships.Any(member => member.IsOwnStockInseminator));
        }

        /// <summary>
        /// Returns null when no cattle detail comes back, so callers must handle a missing
        /// transponder.
        /// </summary>
        public virtual async Task<int?> GetTransponderNumberAsync(string earTagNumber)
        {
            // Reset default config, because the webservice configurator doesn't have an appointed working focus at the time IxnoVan is started.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // The detail lookup is wrapped by the exception handler with the calendar head title.
            // The null-conditional on the next line covers the case where no detail object is
            // returned.
            var zoCattle = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localizations.Localized.titleEstrusCalendarHead, _zoCattleDetailProvider.GetDetailAsync(earTagNumber));

            return zoCattle?.TransponderCode;
        }

        /// <summary>
        /// True as soon as the selected VALMELIN number has at least one breeding organisation
        /// membership.
        /// </summary>
        public virtual async Task<bool> IsBreedingOrgMemberAsync()
        {
            return await Task.FromResult(_valmelinNumberSelectionStatus.ZoMemberships.Any());
        }

        /// <summary>
        /// Gets the breeding bulls.
        /// </summary>
        /// <returns>The breeding bulls.</returns>
        /// <remarks>Note, this are actually the bull information members of an optional selected Breeding Organization.
        /// but this method is for the sake for call chain is still here instead of getting the instance from the container directly.</remarks>
        public virtual async Task<IEnumerable<IBreedingBull>> GetBreedingBullsAsync()
        {
            // Reset default config, because the webservice configurator doesn't have an appointed working focus at the time IxnoVan is started.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);

            // Make sure get the provider per VALMELIN number
            return await _breedingBulls.GetBreedingBullsAsync();
        }
    }
}
