/*
 * Message carrying the medication id of a stock medicine that was sent.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class StockMedicineSent
    {
        public long MedicationId { get; set; }
    }
}
