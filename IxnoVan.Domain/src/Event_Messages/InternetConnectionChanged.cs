/*
 * Message reporting whether the internet connection is now available.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class InternetConnectionChanged
    {
        public bool IsConnected { get; set; }
    }
}
