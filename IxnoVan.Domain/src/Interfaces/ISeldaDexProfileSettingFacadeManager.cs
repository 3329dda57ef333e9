namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Reads and saves the IpsSuisse profile setting of a user.
    /// </summary>
    public interface ISeldaDexProfileSettingFacadeManager : ISeldaDexProfileSettingQueryManager, ISeldaDexProfileSettingRequestManager
    {
    }
}
