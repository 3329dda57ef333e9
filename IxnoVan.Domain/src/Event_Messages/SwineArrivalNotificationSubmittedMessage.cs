/*
 * Immutable message carrying the success text shown after a swine arrival notification is
 * submitted.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class SwineArrivalNotificationSubmittedMessage
    {
        public SwineArrivalNotificationSubmittedMessage(
            string successMessage
        )
        {
            SuccessMessage = successMessage;
        }

        public virtual string SuccessMessage { get; }
    }
}
