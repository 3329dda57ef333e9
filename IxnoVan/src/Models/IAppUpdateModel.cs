/*
 * Carries an app version and an update message as two settable text properties.
 */
namespace IxnoVan.Models
{
    public interface IAppUpdateModel
    {
        string AppVersion { get; set; }
        string UpdateAppMessage { get; set; }
    }
}
