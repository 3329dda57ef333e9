/*
 * Exposes the total number of local notifications.
 */
namespace IxnoVan.ViewModels
{
    public interface ILocalNotifSummaryModel
    {
        int TotalNotif { get; }
    }
}
