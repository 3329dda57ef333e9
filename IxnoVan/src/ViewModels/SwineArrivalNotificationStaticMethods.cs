/*
 * Converts the arrival notification form state into a new submit entity for the submit manager.
 */
using IxnoVan.Domain.DataObjects;
using System;

namespace IxnoVan.ViewModels
{
    internal static class SwineArrivalNotificationStaticMethods
    {
        /// <summary>
        /// Builds the submit entity; the reporting holding is the caller's VALMELIN number, not the
        /// origin.
        /// </summary>
        internal static ISwineArrivalNotificationEntity MapToSubmitSwineArrivalNotificationModel(this ISwineArrivalNotificationViewModel viewModel, int currentValmelinNumber)
        {
            // A fresh entity is created on each call, so mapping twice yields two independent
            // entities.
            ISwineArrivalNotificationEntity arrivalNotification = SwineArrivalNotificationEntity.CreateSwineArrivalNotificationEntity();

            arrivalNotification.EventDate = viewModel.EventDate;
            arrivalNotification.Quantity = viewModel.Quantity;
            // Dots are stripped before parsing, for example "1.234.567" becomes 1234567. A null
            // origin throws before parsing; an empty or non-numeric result, or one outside the int
            // range, makes int.Parse throw.
            arrivalNotification.Husbandry = int.Parse(viewModel.OriginHusbandry.Replace(".", ""));
            arrivalNotification.SwineCategory = viewModel.SelectedSwineCategoryId;
            // Copied as is, so a null label sector id stays null on the entity.
            arrivalNotification.LabelSector = viewModel.SelectedLabelSectorId;
            arrivalNotification.ReportingHusbandry = currentValmelinNumber;

            return arrivalNotification;
        }
    }
}
