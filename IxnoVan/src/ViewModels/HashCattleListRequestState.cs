namespace IxnoVan.ViewModels
{
    /// <summary>
    /// The reason for the current cattle list request, shared within a scope by the cattle list
    /// and the action calendar.
    /// </summary>
    public class HashCattleListRequestState : IHashCattleListRequestState
    {
        public virtual RequestStatus RequestStatus { get; set; } = RequestStatus.NormalRequest;

        public virtual void ResetRequestStatus() => RequestStatus = RequestStatus.NormalRequest;
    }
}
