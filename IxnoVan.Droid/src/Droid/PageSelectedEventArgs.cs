/*
 * Delegate for handlers of page selected events.
 */
namespace IxnoVan.Droid
{
    public delegate void PageSelectedEventHandler(object sender, PageSelectedEventArgs args);
}
