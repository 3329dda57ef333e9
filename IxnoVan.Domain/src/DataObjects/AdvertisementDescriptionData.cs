/*
 * Describes one advertisement: its title and the limits on how often and how long it may be
 * displayed.
 */
namespace IxnoVan.Domain.DataObjects
{
    public class AdvertisementDescriptionData
    {
        public virtual string Title { get; set; }

        public virtual int MaxDisplaysPerDay { get; set; }

        public virtual int MaxDisplaysPerDayOverall { get; set; }

        public virtual int MaxDisplaysPerWeek { get; set; }

        public virtual int MaxDisplaySeconds { get; set; }
    }
}
