/*
 * Message with no payload; it signals only that a mating registration succeeded, and it serves as
 * the base of a calendar-specific subtype.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class ZoMatingRegistrySuccessfullyMessage
    {
    }
}
