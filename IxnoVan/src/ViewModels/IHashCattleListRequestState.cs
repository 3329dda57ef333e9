/*
 * Holds a settable request status and a method to reset it.
 */
using IxnoVan.Enums;

namespace IxnoVan.ViewModels
{
    public interface IHashCattleListRequestState
    {
        RequestStatus RequestStatus { get; set; }
        void ResetRequestStatus();
    }
}
