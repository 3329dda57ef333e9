/*
 * Delegate for handlers of tab reselected events.
 */
namespace IxnoVan.Droid
{
    public delegate void TabReselectedEventHandler(object sender, TabReselectedEventArgs args);
}
