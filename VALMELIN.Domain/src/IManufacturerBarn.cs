namespace VALMELIN.Domain
{
    /// <summary>
    /// Holds the client credential of the app for the server environment in effect; the farm hand
    /// reads it together with the barn log when the web service configuration is built.
    /// </summary>
    public interface IManufacturerBarn : Taldara.Components.Utilities.IBarn
    {
    }
}
