/*
 * Describes one inseminator service region by its key, phone number, region name and exceptional
 * flag.
 */
namespace IxnoVan.Domain.Interfaces
{
    public interface IInseminatorServiceRegion
    {
        int Key { get; set; }

        string PhoneNumber { get; set; }

		string Region { get; set; }

        bool IsExceptional { get; set;  }
	}
}
