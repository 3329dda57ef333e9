/*
 * Extension methods that copy domain estrus data into view-side models, each built by a factory
 * the caller passes in. The history overload copies only the animal's ear tag and name. The event
 * overload flattens one combined event into a history row. Each lookup object on the event is
 * split into a display text and a numeric value, and an insemination date range is built from two
 * dates.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Models;

namespace IxnoVan.Models
{
    [ExcludeFromCodeCoverage]
    public static class BusinessToModelMapper
    {
        public static ICattleIdentityModel ToModel(this ICombinedEstrusHistory combinedEstrusHistory, Func<ICattleIdentityModel> cattleIdentityFactory)
        {
            // A null history still yields a model from the factory, with its identity fields left
            // as the factory set them, rather than null.
            if (combinedEstrusHistory == null)
            {
                return cattleIdentityFactory();
            }

            var cattleIdentityModel = cattleIdentityFactory();
            cattleIdentityModel.EarTagNumber = combinedEstrusHistory.EarTagNumber;
            cattleIdentityModel.CattleName = combinedEstrusHistory.CattleName;

            return cattleIdentityModel;
        }

        public static ICombinedEstrusHistoryItemModel ToModel(this ICombinedEvent ev, Func<ICombinedEstrusHistoryItemModel> factory)
        {
            var evm = factory();
            evm.BullName = ev.BullName;
            evm.DaysSincePreviousEstrus = ev.DaysSincePreviousEstrus;
            evm.Date = ev.EventDate;
            // EstrusCategory, PregnancyState and NotificationType are each split into their
            // ItemText for display and their ItemValue for logic such as SetCommandIcon.
            evm.EstrusCategoryText = ev.EstrusCategory.ItemText;
            evm.EstrusCategoryValue = ev.EstrusCategory.ItemValue;
            evm.Event = ev.NotificationType.ItemText;
            evm.PregnancyCheckText = ev.PregnancyState.ItemText;
            evm.PregnancyCheckValue = ev.PregnancyState.ItemValue;
            evm.BullEartagNumber = ev.BullEartagNumber;
            evm.InseminationHusbandryName = ev.InseminationHusbandryName;
            evm.LactationNumber = ev.LactationNumber;
            evm.InseminationNumber = ev.InseminationNumber;
            evm.Sexing = ev.Sexing;
            evm.DataSource = ev.DataSource;
            evm.NotificationTypeValue = ev.NotificationType.ItemValue;
            evm.NotificationId = ev.NotificationId;
            // The range is filled only when Unobserved is true and InseminationDateTo has a value.
            // It is rendered as "dd.MM.yyyy - dd.MM.yyyy", with EventDate as the start. An
            // Unobserved of null or false, or a missing end date, gives an empty string.
            evm.InseminationDate = ev.Unobserved == null || !ev.Unobserved.Value || !ev.InseminationDateTo.HasValue
                ? string.Empty
                : $"{ev.EventDate:dd.MM.yyyy} - {ev.InseminationDateTo.Value:dd.MM.yyyy}";

            return evm;
        }
    }
}
