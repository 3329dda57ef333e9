/*
 * Carries the data for a label notification: Agate number, optional Valmelin number, ear tag and
 * production sector key, exposed through ILabelNotificationEntity.
 */
using Taldara.Components.Database;
namespace IxnoVan.Domain.DataObjects
{
    public class LabelNotificationEntity : DataObjectBase, ILabelNotificationEntity
    {
        public virtual string AgateNumber { get;  set; }
        public virtual int? ValmelinNumber { get; set; }
        public virtual string EarTagNumber { get; set; }
        public virtual int ProductionSectorKey { get; set; }

        /// <summary>
        /// Copies the four arguments as given with no validation, so null strings stay null.
        /// </summary>
        public static ILabelNotificationEntity CreateInstance(string agateNumber, int? valmelinNumber, string earTagNumber, int productionSectorKey)
        {
            return new LabelNotificationEntity
            {
                AgateNumber = agateNumber,
                ValmelinNumber = valmelinNumber,
                EarTagNumber = earTagNumber,
                ProductionSectorKey = productionSectorKey
            };
        }
    }
}
