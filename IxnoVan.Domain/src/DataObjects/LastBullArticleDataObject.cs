/*
 * Stores five strings naming a bull and an article: bull name, race code and ear tag, plus article
 * name and id.
 */
using Taldara.Components.Database;

namespace IxnoVan.Domain.DataObjects
{
    public class LastBullArticleDataObject : DataObjectBase
    {
        public string BullName { get; set; }
        public string BullRaceCode { get; set; }
        public string BullEartagNumber { get; set; }
        public string BullArticleName { get; set; }
        public string BullArticleId { get; set; }
    }
}
