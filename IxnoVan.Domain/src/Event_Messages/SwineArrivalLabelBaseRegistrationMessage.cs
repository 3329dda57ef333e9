/*
 * Immutable message carrying a text about a swine arrival label base registration.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class SwineArrivalLabelBaseRegistrationMessage
    {
        public SwineArrivalLabelBaseRegistrationMessage(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
