/*
 * Message with no payload; it signals only that an arrival notification changed.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class ArrivalNotificationChanged
    {
    }
}
