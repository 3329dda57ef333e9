/*
 * Copies a given string to the system clipboard through Plugin.Clipboard's cross-platform
 * CrossClipboard.Current instance.
 */
using System.Diagnostics.CodeAnalysis;
using IxnoVan.Externals.Interfaces;
using Plugin.Clipboard;

namespace IxnoVan.Externals.Application.ClipboardAccess
{
    [ExcludeFromCodeCoverage]
    public class ClipboardCopier : IClipboardCopier
    {
        public virtual void CopyTextToClipboard(string text)
        {
            CrossClipboard.Current.SetText(text);
        }
    }
}
