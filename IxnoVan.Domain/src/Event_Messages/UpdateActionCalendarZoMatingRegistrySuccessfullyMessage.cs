/*
 * Subtype of the mating registry success message that adds no members.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class UpdateActionCalendarZoMatingRegistrySuccessfullyMessage : ZoMatingRegistrySuccessfullyMessage
    {
    }
}
