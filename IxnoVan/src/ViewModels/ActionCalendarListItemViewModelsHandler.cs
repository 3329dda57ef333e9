/*
 * Builds list item view models for action calendar entries according to the stored action calendar
 * configuration. CreateFilteredItemViewModelsAsync loads that configuration once. When
 * AllOrNothingSelection returns true, it converts every calendar; otherwise it passes them to
 * FilterActionCalendarItemViewModels, which keeps only the event types whose flags are enabled. It
 * then sets each item's status visibility from DisplayEstrusStatus and returns the items ordered
 * by upcoming event date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Managers;
using IxnoVan.ItemViewModels;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Represents the handler for action calendar list item view models.
    /// </summary>
    public class ActionCalendarListItemViewModelsHandler : IActionCalendarListItemViewModelsHandler
    {
        /// <summary>
        /// The action calendar configuration manager.
        /// </summary>
        private readonly IActionCalendarConfigManager _actionCalendarConfigManager;

        /// <summary>
        /// The item view model factory
        /// </summary>
        private readonly IActionCalendarListItemViewModelFactory _itemViewModelFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionCalendarListItemViewModelsHandler"/> class.
        /// </summary>
        /// <param name="actionCalendarConfigManager">The action calendar configuration manager.</param>
        /// <exception cref="ArgumentNullException">actionCalendarConfigManager
        /// or
        /// itemViewModelFactory</exception>
        public ActionCalendarListItemViewModelsHandler(IActionCalendarConfigManager actionCalendarConfigManager, IActionCalendarListItemViewModelFactory itemViewModelFactory)
        {
            // Null dependencies fail here at construction, so the methods below can use both
            // fields without null checks.
            _actionCalendarConfigManager = actionCalendarConfigManager ?? throw new ArgumentNullException(nameof(actionCalendarConfigManager));
            _itemViewModelFactory = itemViewModelFactory ?? throw new ArgumentNullException(nameof(itemViewModelFactory));
        }

        /// <summary>
        /// Creates the filtered item view models asynchronous.
        /// </summary>
        /// <param name="actionCalendars">The action calendars.</param>
        /// <returns></returns>
        public virtual async Task<IEnumerable<IActionCalendarListItemViewModel>> CreateFilteredItemViewModelsAsync(IEnumerable<IActionCalendar> actionCalendars)
        {
            // A null input returns an empty list before the configuration manager is called.
            if (actionCalendars == null)
            {
                return new List<IActionCalendarListItemViewModel>();
            }

            var config = await _actionCalendarConfigManager.GetAsync();

            // ToList fixes the view model instances, so the visibility flags set below land on the
            // same objects that are sorted and returned.
            var itemViewModels = config.AllOrNothingSelection()
                ? actionCalendars.ToItemViewModels(_itemViewModelFactory).ToList()
                : FilterActionCalendarItemViewModels(actionCalendars, config).ToList();

            AssignAllBreedingStatus(itemViewModels, config.DisplayEstrusStatus);

            // Items that are not EntityListItemViewModelBase or have a null Entity use
            // DateTime.MinValue, so they sort before every dated item. OrderBy is stable, so items
            // with equal dates keep their filter order, and sorting runs lazily when the result is
            // enumerated.
            return itemViewModels.OrderBy(vm => (vm as EntityListItemViewModelBase<IActionCalendar>)?.Entity?.UpcomingEventDate ?? DateTime.MinValue);
        }

        /// <summary>
        /// Assigns all breeding status.
        /// </summary>
        /// <param name="itemViewModels">The item view models.</param>
        /// <param name="displayStatus">The is display status.</param>
        internal static void AssignAllBreedingStatus(IEnumerable<IActionCalendarListItemViewModel> itemViewModels, bool displayStatus)
        {
            // Every item is overwritten, whatever visibility the factory gave it; an empty
            // sequence changes nothing.
            foreach (var viewModel in itemViewModels)
            {
                viewModel.IsStatusVisible = displayStatus;
            }
        }

        /// <summary>
        /// Filters the action calendar view models.
        /// </summary>
        /// <param name="actionCalendars">The action calendars.</param>
        /// <param name="actionCalendarConfig">The action calendar configuration.</param>
        /// <returns></returns>
        internal IEnumerable<IActionCalendarListItemViewModel> FilterActionCalendarItemViewModels(IEnumerable<IActionCalendar> actionCalendars,
                                                                                                  IActionCalendarConfig actionCalendarConfig)
        {
            // Groups are appended in a fixed order: start of heat detection, next estrus,
            // pregnancy control, dry off, estimated calving. The caller's OrderBy later replaces
            // this order.
            var items = new List<IActionCalendarListItemViewModel>();
            // Copying once avoids enumerating the source five times, and a null source becomes an
            // empty list instead of throwing.
            var calendars = actionCalendars?.ToList() ?? new List<IActionCalendar>();

            // Each enabled flag adds only calendars whose NextUpcomingEventTypeId matches its
            // event type. Each calendar has one type and the five types differ, so a calendar
            // appears at most once, and calendars of any other type are dropped. For example, with
            // only StartEstrusControl and DryOff set and calendars of type NextEstrus and DryOff,
            // only the DryOff calendar is kept.
            if (actionCalendarConfig.StartEstrusControl)
            {
                // The ?? fallback keeps AddRange from receiving null, which would throw.
                var startOfEstrus = calendars
                    .Where(item => item.NextUpcomingEventTypeId == BreedingNotificationEventType.BeginningOfHeatDetection)
                    .ToItemViewModels(_itemViewModelFactory) ?? new List<IActionCalendarListItemViewModel>();

                items.AddRange(startOfEstrus);
            }

            if (actionCalendarConfig.NextEstrus)
            {
                var nextUpComingEstrus = calendars
                    .Where(item => item.NextUpcomingEventTypeId == BreedingNotificationEventType.NextEstrus)
                    .ToItemViewModels(_itemViewModelFactory) ?? new List<IActionCalendarListItemViewModel>();

                items.AddRange(nextUpComingEstrus);
            }

            if (actionCalendarConfig.PregnancyCheck)
            {
                var pregnancyCheck = calendars
                    .Where(item => item.NextUpcomingEventTypeId == BreedingNotificationEventType.PregnancyControl)
                    .ToItemViewModels(_itemViewModelFactory) ?? new List<IActionCalendarListItemViewModel>();

                items.AddRange(pregnancyCheck);
            }

            if (actionCalendarConfig.DryOff)
            {
                var dryOff = calendars
                    .Where(item => item.NextUpcomingEventTypeId == BreedingNotificationEventType.DryOff)
                    .ToItemViewModels(_itemViewModelFactory) ?? new List<IActionCalendarListItemViewModel>();

                items.AddRange(dryOff);
            }

            if (actionCalendarConfig.CalvingDate)
            {
                var calvingDate = calendars
                    .Where(item => item.NextUpcomingEventTypeId == BreedingNotificationEventType.EstimatedCalving)
                    .ToItemViewModels(_itemViewModelFactory) ?? new List<IActionCalendarListItemViewModel>();

                items.AddRange(calvingDate);
            }

            // With all five flags off, the result is empty.
            return items;
        }
    }
}
