/*
 * Mutable message holding a selected bull article's id and name, along with the bull's name, race
 * code and ear tag.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class BullArticleSelected
    {
        public string BullName { get; set; }
        public string BullRaceCode { get; set; }
        public string BullEartagNumber { get; set; }
        public string BullArticleName { get; set; }
        public int? BullArticleId { get; set; }
    }
}
