/*
 * Stores a phone number together with its region text and an integer selection key.
 */
using Taldara.Components.Database;
namespace IxnoVan.Domain.DataObjects
{
    public class InseminatorPhoneNumberDataObject : DataObjectBase
    {
        public virtual string PhoneNumber { get; set; }

        public virtual string Region { get; set; }

        public virtual int SelectionKey { get; set; }
    }
}
