/*
 * Describes a service region by key, phone number and region name, with an IsExceptional flag; the
 * constructor sets nothing.
 */
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.DataObjects
{
    public class InseminatorServiceRegion : IInseminatorServiceRegion
    {
        public InseminatorServiceRegion()
        {
        }

        public virtual int Key { get; set; }

        public virtual string PhoneNumber { get; set; }

        public virtual string Region { get; set; }

        public virtual bool IsExceptional { get; set; }
    }
}
