/*
 * Label production sector choice, a key and a display name, created through two internal factory
 * methods.
 */
using IxnoVan.Localizations;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Cattle label sector entity
    /// </summary>
    public class CattleLabelSectorEntity : ICattleLabelSectorEntity
    {
        /// <summary>
        /// Production sector key
        /// </summary>
        public virtual int Key { get; set; }
        public virtual string Name { get; set; }

        internal static ICattleLabelSectorEntity CreateCattleLabelSector(int key, string name) =>
            new CattleLabelSectorEntity() {Key = key, Name = name};

        /// <summary>
        /// Builds the extra choice for leaving a label: key 0 with the localized unsubscribe text.
        /// </summary>
        internal static ICattleLabelSectorEntity AddUnsubscribeCattleLabelSector() =>
            new CattleLabelSectorEntity()
            {
                Key = 0,
                Name = Localized.lblUnsubscribeFromLabel
            };
    }
}
