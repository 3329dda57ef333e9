/*
 * Represents a swine label sector as a key and a name, built either as an empty choice or from a
 * production sector.
 */
using System;
namespace IxnoVan.Domain.DataObjects
{
    public class SwineLabelSectorEntity : ISwineLabelSectorEntity
    {
        public virtual int Key { get; set; }

        public virtual string Name { get; set; }

        public static ISwineLabelSectorEntity CreateEmptySwineLabelSector()
        {
            // Key 0 together with the localized no-label-sector text marks the empty choice.
            return new SwineLabelSectorEntity
            {
                Key = 0,
                Name = IxnoVan.Localizations.Localized.lblNoLabelSector
            };
        }

        public static ISwineLabelSectorEntity CreateSwineLabelSector(IProductionSectorEntity sectorEntity)
        {
            // Null input throws ArgumentNullException instead of yielding the empty sector.
            if (sectorEntity == null)
            {
                throw new ArgumentNullException(nameof(sectorEntity));
            }
            return new SwineLabelSectorEntity
            {
                Key = sectorEntity.Key,
                Name = sectorEntity.Name
            };
        }
    }
}
