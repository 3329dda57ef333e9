/*
 * Supplies an integer id meant to be unique for each local notification.
 */
namespace IxnoVan.Utilities
{
    public interface ILocalNotifIdGenerator
    {
        int GenerateUniqueId();
    }
}
