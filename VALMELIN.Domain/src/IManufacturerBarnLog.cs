namespace VALMELIN.Domain
{
    /// <summary>
    /// The barn log that goes with <see cref="IManufacturerBarn"/>.
    /// </summary>
    public interface IManufacturerBarnLog : Taldara.Components.Utilities.IBarnLog
    {
    }
}
