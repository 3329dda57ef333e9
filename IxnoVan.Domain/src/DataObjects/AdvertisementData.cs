/*
 * Pairs an advertisement's HTML content with its display parameters.
 */
namespace IxnoVan.Domain.DataObjects
{
    public class AdvertisementData
    {
        public virtual string Html { get; set; }
        public virtual AdvertisementDescriptionData Parameters { get; set; }
    }
}
