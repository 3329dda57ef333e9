/*
 * Holds an optional numeric type paired with a text, both freely settable.
 */
namespace IxnoVan.Domain.DataObjects
{
    public class AnimalHusbandryCode
    {
        public int? Type
        {
            get;
            set;
        }

        public string Text
        {
            get;
            set;
        }
    }
}
