/*
 * Immutable message carrying a text that explains why the app version is invalid.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class AppVersionInvalidMessage
    {
        public AppVersionInvalidMessage(
            string message
        )
        {
            Message = message;
        }

        public string Message { get; }
    }
}
