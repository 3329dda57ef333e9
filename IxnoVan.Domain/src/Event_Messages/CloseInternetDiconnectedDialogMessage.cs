/*
 * Message with no payload; it asks for the internet-disconnected dialog to close.
 */
namespace IxnoVan.Domain.Event_Messages
{    
    public class CloseInternetDiconnectedDialogMessage
    {
    }
}
