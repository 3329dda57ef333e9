/*
 * Delegate for handlers of page scroll state change events.
 */
namespace IxnoVan.Droid
{
    public delegate void PageScrollStateChangedEventHandler(object sender, PageScrollStateChangedEventArgs args);
}
