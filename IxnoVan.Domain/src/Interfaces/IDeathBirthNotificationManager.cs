namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// IxnoVan death birth notification: the VALMELIN notification, sent through the IxnoVan web service.
    /// </summary>
    public interface IDeathBirthNotificationManager : VALMELIN.Domain.Managers.IDeathBirthNotificationManager
    {
    }
}
