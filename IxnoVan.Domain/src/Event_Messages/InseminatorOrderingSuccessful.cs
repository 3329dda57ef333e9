/*
 * Message with no payload; it signals only that an inseminator order succeeded.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class InseminatorOrderingSuccessful
    {
    }
}
