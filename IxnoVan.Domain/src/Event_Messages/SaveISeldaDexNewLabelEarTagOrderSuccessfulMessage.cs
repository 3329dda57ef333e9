/*
 * Immutable message carrying the success description that the service returns when a new label ear
 * tag order is saved.
 */
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Event_Messages
{
    public class SaveISeldaDexNewLabelEarTagOrderSuccessfulMessage
    {
        public SaveISeldaDexNewLabelEarTagOrderSuccessfulMessage(
            string successMessage
        )
        {
            SuccessMessage = successMessage;
        }

        public string SuccessMessage { get; }
    }
}
