using IxnoVan.Domain.Enums;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Address and code of an animal husbandry; the VALMELIN number is text here.
    /// </summary>
    public interface IAnimalHusbandryAddress
    {
        string Name { get; set; }

        string Street { get; set; }

        string City { get; set; }

        string PostCode { get; set; }

        string ValmelinNumber { get; set; }

        AnimalHusbandryCode AnimalHusbandryCode { get; set; }
    }
}
