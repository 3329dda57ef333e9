/*
 * Message carrying a changed transponder number as text.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class TransponderNumberChanged
    {
        public string TransponderNumberStr { get; set; }
    }
}
