/*
 * Stores one telephone number on top of the DataObjectBase members.
 */
using Taldara.Components.Database;

namespace IxnoVan.Domain.DataObjects
{
    public class InseminatorContact : DataObjectBase
    {
        public virtual string TelephoneNumber
        {
            get;
            set;
        }
    }
}
