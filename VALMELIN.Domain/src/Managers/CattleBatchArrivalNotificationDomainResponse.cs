using VALMELIN.AnimalTracing;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Domain class for wrapping <see cref="WriteCattleArrivalBatchNotificationResponse"/>
    /// Contains properties that can give a clear guidance on what to show in user interface
    /// </summary>
    public class CattleBatchArrivalNotificationDomainResponse
    {
        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="response">Receiving <see cref="WriteCattleArrivalBatchNotificationResponse"/></param>
        public CattleBatchArrivalNotificationDomainResponse(WriteCattleArrivalBatchNotificationResponse response)
        {
            var (isSuccess, errorDescription) = ParseResponse(response);

            IsSuccess = isSuccess;
            ErrorDescription = errorDescription;
            // Result is read here without null checks; ParseResponse has already dereferenced the
            // same path, so a null result throws first.
            SuccessDescription = isSuccess
                ? response.WriteCattleArrivalBatchNotificationResult.Result.Description
                : string.Empty;
        }

        /// <summary>
        /// IsSucces flag, means that result can take appropriate action in case of True or false
        /// </summary>
        public bool IsSuccess { get; }

        /// <summary>
        /// Success description
        /// </summary>
        public string SuccessDescription { get; }

        /// <summary>
        /// Description containing what errors the response has
        /// </summary>
        public string ErrorDescription { get; }

        internal static (bool isSuccess, string errorDescription) ParseResponse(WriteCattleArrivalBatchNotificationResponse response)
        {
            // A batch-level status other than 1 fails at once with the batch description, and
            // per-animal details are ignored.
            if (response.WriteCattleArrivalBatchNotificationResult.Result.Status != (int)ProcessingResultStatus.OK)
            {
                return (
                    false,
                    response.WriteCattleArrivalBatchNotificationResult.Result.Description
                );
            }

            var isSuccess = true;
            var errorDescription = new System.Text.StringBuilder();

            var cattleNotificationResults =
                response.WriteCattleArrivalBatchNotificationResult.Resultdetails;
            // A Resultdetails of null would throw here; an empty list yields success with an empty
            // error description.
            var failedNotificationResults = System.Linq.Enumerable.Where(cattleNotificationResults, notificationResult => notificationResult.Result.Code != (int)ProcessingResultCode.Ok);

            foreach (var notificationResult in failedNotificationResults)
            {
                // Any failed notification marks the whole batch as unsuccessful
                isSuccess = false;
                // Each failure gives one line, for example "DE123: description", so the UI can
                // list every rejected animal.
                errorDescription.AppendLine(notificationResult.EarTagNumber + ": " + notificationResult.Result.Description);
            }

            return (isSuccess, errorDescription.ToString());
        }
    }
}
