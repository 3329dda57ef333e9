/*
 * Delegate for handlers of page scrolled events.
 */
namespace IxnoVan.Droid
{
    public delegate void PageScrolledEventHandler(object sender, PageScrolledEventArgs args);
}
