/*
 * Message with no payload; it signals only that action calendars were requested.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class ActionCalendarsRequested
    {
    }
}
