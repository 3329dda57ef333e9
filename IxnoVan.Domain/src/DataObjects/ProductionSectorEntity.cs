/*
 * Describes a production sector: its key, name, logo text, genus code and whether label
 * registrations are allowed, tagged with an Agate number and an optional Valmelin number.
 */
using Taldara.Components.Database;
namespace IxnoVan.Domain.DataObjects
{
    public class ProductionSectorEntity : DataObjectBase, IProductionSectorEntity
    {
        public virtual string AgateNumber { get; set; }

        public virtual int? ValmelinNumber { get; set; }

        public virtual int Key { get; set; }

        public virtual string Name { get; set; }

        public virtual string Logo { get; set; }

        public virtual int Genus { get; set; }

        public virtual bool AllowLabelRegistrations { get; set; }

        /// <summary>
        /// Copies the seven arguments in order into a new entity without checks; its key and name
        /// also feed SwineLabelSectorEntity.CreateSwineLabelSector.
        /// </summary>
        public static IProductionSectorEntity CreateInstance(string agateNumber, int? valmelinNumber, int key, string name, string logo, int genus, bool allowLabelRegistrations)
        {
            return new ProductionSectorEntity
            {
                AgateNumber = agateNumber,
                ValmelinNumber = valmelinNumber,
                Key = key,
                Name = name,
                Logo = logo,
                Genus = genus,
                AllowLabelRegistrations = allowLabelRegistrations
            };
        }
    }
}
