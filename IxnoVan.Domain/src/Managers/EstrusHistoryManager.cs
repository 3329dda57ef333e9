/*
 * Fetches the estrus history of one animal by ear tag number from the IxnoVan web service and
 * turns the response into an EstrusHistoryData. The configuration reset runs first, then the web
 * call, which is wrapped with a localized error title. For each event, the notification type,
 * estrus category and pregnancy state each become a LocalizedListItem holding a value and its
 * localized name. The other event fields are copied as they are.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Responses;

namespace IxnoVan.Domain.Managers
{
    public class EstrusHistoryManager : IEstrusHistoryManager
    {
        private readonly IIxnoVanWS _webservice;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        
        /// <summary>
        /// Both dependencies are required; a null one throws ArgumentNullException with its name.
        /// </summary>
        public EstrusHistoryManager(IIxnoVanWS ixnoVanWs, IWebserviceConfigurator webserviceConfigurator)

        {
            _webservice =
                ixnoVanWs ??
                throw new ArgumentNullException(nameof(ixnoVanWs));

            _webserviceConfigurator =
                webserviceConfigurator ??
                throw new ArgumentNullException(nameof(webserviceConfigurator));
        }

        public virtual async Task<EstrusHistoryData> GetEstrusHistory(string eartagNumber)
        {
            await _webserviceConfigurator
                    .ResetDefaultConfigAsync(true);

            // HandleAsync is given the localized title for a failed history lookup.
            var response =
                await _webservice.GetEstrusHistoryAsync(eartagNumber)
                    .HandleAsync(Localized.msgTitleGetEstrusHistoryError);


            // Events are materialized with ToList, so the mapping runs once here and not on every
            // enumeration by the caller.
            var events = response.Events.Select(ev => new EstrusNotificationEvent
                {
                    NotificationId = ev.NotificationId,
                    NotificationType = new LocalizedListItem
                    {
                        ItemValue = ev.NotificationType.Value,
                        ItemText = ev.NotificationType.LocalizedName
                    },
                    EstrusCategory = new LocalizedListItem
                    {
                        ItemValue = ev.EstrusCategory.Value,
                        ItemText = ev.EstrusCategory.LocalizedName
                    },
                    PregnancyState = new LocalizedListItem
                    {
                        ItemValue = ev.PregnancyState.Value,
                        ItemText = ev.PregnancyState.LocalizedName
                    },
                    EventDate = ev.EventDate,
                    DaysSincePreviousEstrus = ev.DaysSincePreviousEstrus,
                    BullName = ev.BullName
                })
                .ToList();

            // The animal name, ear tag number and last calving date come straight from the
            // response.
            return new EstrusHistoryData
            {
                AnimalName = response.AnimalName,
                EartagNumber = response.EartagNumber,
                LastCalvingDate = response.LastCalvingDate,
                Events = events
            };
        }
    }
}
