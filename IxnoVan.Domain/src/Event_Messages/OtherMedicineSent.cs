/*
 * Message carrying the medication id of a sent other-medicine entry.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class OtherMedicineSent
    {
        public long MedicationId { get; set; }
    }
}
