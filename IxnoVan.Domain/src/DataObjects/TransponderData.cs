/*
 * Links an animal's ear tag number to an integer transponder number.
 */
namespace IxnoVan.Domain.DataObjects
{
    public class TransponderData
    {
        public virtual string EartagNumber
        {
            get;
            set;
        }

        public virtual int Number
        {
            get;
            set;
        }
    }
}
