using Taldara.Components.Database;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Address of one animal husbandry, with the VALMELIN number held as a string.
    /// </summary>
    public class AnimalHusbandryAddress :  IAnimalHusbandryAddress
    {
        public virtual string Name { get; set; }
        public virtual string Street { get; set; }
        public virtual string City { get; set; }
        public virtual string PostCode { get; set; }
        public virtual string ValmelinNumber { get; set; }
        public virtual AnimalHusbandryCode AnimalHusbandryCode { get; set; }
    }
}
