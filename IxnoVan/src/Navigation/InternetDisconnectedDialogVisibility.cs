/*
 * Holds a settable dialog visibility flag, plus a title and message pair describing a connectivity
 * change.
 */
namespace IxnoVan.Navigation
{
    public class InternetDisconnectedDialogVisibility : IInternetDisconnectedDialogVisibility
    {
        public bool IsVisible { get; set; }
    }

    public class InternetConnectivityChangeInfo
    {
        public virtual string Title { get; set; }
        public virtual string Message { get; set; }
    }
}
