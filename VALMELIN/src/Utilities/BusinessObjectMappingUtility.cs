/*
 * Maps a leaving-notification model onto an AnimalLeavingData object, taking each leaving animal's
 * MainText as an ear tag number and casting the selected reason's Index to LeavingReasonType.
 */
namespace VALMELIN.Utilities
{
    using System.Linq;

    using VALMELIN.Domain.DataObjects;
    using VALMELIN.Domain.Enums;
    using VALMELIN.Models;

    public static class BusinessObjectMappingUtility
    {
        public static AnimalLeavingData ToBusinessObject(this ILeavingNotificationModel model)
        {
            return new AnimalLeavingData
            {
                EarTagNumbers = model.LeavingAnimals.ToList().Select(ani => ani.MainText),
                Date = model.LeavingDate,
                LeavingReason = (LeavingReasonType)model.SelectedLeavingReason.Index
            };
        }
    }
}
