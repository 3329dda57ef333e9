/*
 * Pairs an integer item value with its text, as EstrusNotificationEvent uses it.
 */
namespace IxnoVan.Domain.DataObjects
{
    public class LocalizedListItem
    {
        public int ItemValue
        {
            get;
            set;
        }

        public string ItemText
        {
            get;
            set;
        }
    }
}
