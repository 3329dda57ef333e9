/*
 * Connectivity change data typed for the disconnected dialog's InitializeAsync.
 */
namespace IxnoVan.Navigation
{
    public class InternetDisconnectedInfo : InternetConnectivityChangeInfo
    {
    }
}
