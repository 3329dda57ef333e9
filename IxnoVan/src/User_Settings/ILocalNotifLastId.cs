/*
 * Stores the last id used for local notifications as an integer.
 */
namespace IxnoVan.User_Settings
{
    public interface ILocalNotifLastId
    {
        int LastId { get; set; }
    }
}
