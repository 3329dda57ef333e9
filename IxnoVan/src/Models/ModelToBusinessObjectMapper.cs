/*
 * Copies an estrus master data model field by field into a new domain EstrusMasterData object.
 */
using System.Diagnostics.CodeAnalysis;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Models
{
    [ExcludeFromCodeCoverage]
    public static class ModelToBusinessObjectMapper
    {
        /// <summary>
        /// A new object is built on each call, and all twelve interval and alarm settings are
        /// copied unchanged. Because this is an extension method, a null model reaches the first
        /// property read and throws NullReferenceException.
        /// </summary>
        public static EstrusMasterData ToEstrusMasterData(this IEstrusMasterDataModel model) =>
            new EstrusMasterData
            {
                Estrus2Estrus = model.Estrus2Estrus,
                Calving2Estrus = model.Calving2Estrus,
                Birth2FirstEstrus = model.Birth2FirstEstrus,
                Insemination2PregnancyControl = model.Insemination2PregnancyControl,
                Insemination2DryingOff = model.Insemination2DryingOff,
                Insemination2EstimatedCalving = model.Insemination2EstimatedCalving,
                MinimumWaitingTime = model.MinimumWaitingTime,
                PastEventsInActionsCalender = model.PastEventsInActionsCalender,
                AlarmCalculatedNextEstrus = model.AlarmCalculatedNextEstrus,
                AlarmCalculatedPregnancyControl = model.AlarmCalculatedPregnancyControl,
                AlarmCalculatedDryOff = model.AlarmCalculatedDryOff,
                AlarmCalculatedEstimatedCalving = model.AlarmCalculatedEstimatedCalving,
            };
    }
}
