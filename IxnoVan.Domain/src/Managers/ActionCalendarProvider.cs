/*
 * Fetches action calendars from the web service, turns them into domain models, adds a breeding
 * status and transponder number to each, and syncs the result into the local repository. Breeding
 * status comes from the same web-service response, matched by ear tag number ignoring case.
 * Transponder numbers come from locally stored cattle, matched by exact ear tag number. Calendars
 * without a match get NoStatus and a null transponder number.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace IxnoVan.Domain.Managers
{
    public class ActionCalendarProvider : IActionCalendarProvider
    {
        private readonly IIxnoVanWS _webservice;
        private readonly Func<IActionCalendar> _actionCalendarFunc;
        private readonly IActionCalendarRepository _actionCalendarRepo;
        private readonly ICattleEntityRepo _cattleDataRepo;

        public ActionCalendarProvider(
            IIxnoVanWS webservice,
            Func<IActionCalendar> actionCalendarFunc,
            IActionCalendarRepository actionCalendarRepo,
            ICattleEntityRepo cattleDataRepo
            )
        {
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
            _actionCalendarFunc = actionCalendarFunc ?? throw new ArgumentNullException(nameof(actionCalendarFunc));
            _actionCalendarRepo = actionCalendarRepo ?? throw new ArgumentNullException(nameof(actionCalendarRepo));
            _cattleDataRepo = cattleDataRepo ?? throw new ArgumentNullException(nameof(cattleDataRepo));
        }

        public virtual async Task GetActionCalendarListAsync(bool mustUpdateActionCalendarList)
        {
            // The flag is passed through to the web service unchanged.
            var estrusCalendars = await _webservice.GetActionCalendarList(mustUpdateActionCalendarList);

            // A null model sequence becomes an empty list, so later steps and the sync see an
            // empty collection.
            var actionCalendars = estrusCalendars.ActionCalendar.ToDomainModels(_actionCalendarFunc)?.ToList() ?? new List<IActionCalendar>();
            // Missing breeding statuses are replaced by an empty list, which makes every calendar
            // NoStatus.
            MapBreedingStatusToDomainModels(
                estrusCalendars.BreedingStatuses?? new List<CattleBreedingStatusContract>(), actionCalendars);

            // Transponder mapping runs after breeding status mapping; the two touch different
            // properties, so their order does not change the result.
            var cattleDatas = await _cattleDataRepo.GetCattleEntitiesAsync();
            MapTransponderNumberToDomainModels(cattleDatas, actionCalendars);

            await _actionCalendarRepo.SyncAsync(actionCalendars);
        }
        
        internal static void MapBreedingStatusToDomainModels(IEnumerable<CattleBreedingStatusContract> cattleBreedingStatusContracts,
            IEnumerable<IActionCalendar> actionCalendars)
        {
            if (cattleBreedingStatusContracts == null)
            {
                throw new ArgumentNullException(nameof(cattleBreedingStatusContracts));
            }
            if (actionCalendars == null)
            {
                throw new ArgumentNullException(nameof(actionCalendars));
            }

            // The statuses are materialized once so each calendar's lookup walks the same list.
            var cattleBreedingStati = cattleBreedingStatusContracts.ToList();

            foreach (var actionCalendar in actionCalendars)
            {
                // The first status whose ear tag matches ignoring case wins. For example, "ab123"
                // matches a calendar tagged "AB123". No match gives NoStatus. The integer is cast
                // to the enum without a range check.
                var breedingStatus = cattleBreedingStati?.FirstOrDefault(status => string.Equals(status.EarTagNumber, actionCalendar.EarTagNumber, StringComparison.InvariantCultureIgnoreCase))?.BreedingStatus ?? (int)BreedingStatusEnum.NoStatus;
                actionCalendar.BreedingStatus = (BreedingStatusEnum)breedingStatus;
            }
        }
        
        internal static void MapTransponderNumberToDomainModels(IEnumerable<ICattleEntity> cattle,
           IEnumerable<IActionCalendar> actionCalendars)
        {
            if (actionCalendars == null)
            {
                throw new ArgumentNullException(nameof(actionCalendars));
            }

            // A null cattle sequence becomes an empty list, so every calendar then gets a null
            // transponder number.
            var cattleList = cattle != null ? cattle.ToList() : null ?? new List<ICattleEntity>();
            foreach (var actionCalendar in actionCalendars)
            {
                // This comparison is ordinal and case-sensitive, unlike the breeding-status match,
                // so "ab123" does not match "AB123" here.
                var transponderCode = cattleList.FirstOrDefault(c => c.EarTagNumber == actionCalendar.EarTagNumber)?.TransponderCode;
                // Overwrites any existing transponder number, including with null when no animal
                // matches.
                actionCalendar.TransponderNumber = transponderCode;
            }
        }
    }
}
