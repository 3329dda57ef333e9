/*
 * Connectivity change data given its own type for an internet toast.
 */
namespace IxnoVan.Navigation
{
    public class InternetToastInfo : InternetConnectivityChangeInfo
    {
    }
}
