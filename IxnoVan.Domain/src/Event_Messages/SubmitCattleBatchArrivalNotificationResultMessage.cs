/*
 * Immutable result of submitting a cattle batch arrival notification: a success flag and a
 * description text.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class SubmitCattleBatchArrivalNotificationResultMessage
    {
        public SubmitCattleBatchArrivalNotificationResultMessage(bool isSuccess, string description)
        {
            IsSuccess = isSuccess;
            Description = description;
        }

        public bool IsSuccess { get; }
        public string Description { get; }
    }
}
