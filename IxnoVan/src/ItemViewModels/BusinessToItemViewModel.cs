using System;
using System.Collections.Generic;
using System.Linq;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Models;
using IxnoVan.ViewModels;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Provides extensions for converting central client mobile data into its corresponding viewModels.</summary>
    public static class BusinessToItemViewModel
    {
        /// <summary>Converts a Combine history events to a list of its corresponding view models.</summary>
        /// <param name="events">Combined history interface.</param>
        /// <param name="vmFactory">The factory function creates combined estrus history view models.</param>
        /// <param name="modelFactory">The factory function creates combined estrus history models.</param>
        /// <returns>The combined estrus history item view models.</returns>
        public static IEnumerable<ICombinedEstrusHistoryItemViewModel> ToItemViewModels(
            this IEnumerable<ICombinedEvent> events,
            Func<ICombinedEstrusHistoryItemViewModel> vmFactory,
            Func<ICombinedEstrusHistoryItemModel> modelFactory)
        {
            // Results are collected eagerly, so the factories run once per event when this is
            // called and not on each enumeration.
            var result = new List<ICombinedEstrusHistoryItemViewModel>();

            // A null events sequence throws here, unlike the action calendar overload, which
            // treats null as empty.
            foreach (var combinedEvent in events)
            {
                var itemVM = vmFactory();
                // Each event gets its own view model and model instance from the factories.
                itemVM.Model = combinedEvent.ToModel(modelFactory);

                result.Add(itemVM);
            }

            return result;
        }

        /// <summary>Maps <see cref="IActionCalendar" /> domain model to calendar list item view model.</summary>
        /// <param name="actionCalendars">The <see cref="IActionCalendar" /> domain model collection.</param>
        /// <param name="itemViewModelFactory">Action calendar item view model factory.</param>
        /// <returns>The calendar list item view model.</returns>
        public static IEnumerable<IActionCalendarListItemViewModel> ToItemViewModels(
            this IEnumerable<IActionCalendar> actionCalendars,
            IActionCalendarListItemViewModelFactory itemViewModelFactory) =>
                (actionCalendars ?? new List<IActionCalendar>())
                        .Select(itemViewModelFactory.Create)
                        .ToList();

        /// <summary>Maps <see cref="IActionCalendar" /> domain model to calendar list item view model.</summary>
        /// <param name="actionCalendar">The <see cref="IActionCalendar" /> domain model.</param>
        /// <param name="itemViewModelFactory">Action calendar item view model factory.</param>
        /// <returns>The calendar list item view model.</returns>
        public static IActionCalendarListItemViewModel ToItemViewModel(this IActionCalendar actionCalendar, IActionCalendarListItemViewModelFactory itemViewModelFactory) =>
                itemViewModelFactory.Create(actionCalendar);
    }
}
