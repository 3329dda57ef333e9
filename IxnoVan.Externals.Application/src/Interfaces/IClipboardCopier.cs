/*
 * Contract for putting a text onto the device clipboard.
 */
namespace IxnoVan.Externals.Interfaces
{
    public interface IClipboardCopier
    {
        void CopyTextToClipboard(string text);
    }
}
