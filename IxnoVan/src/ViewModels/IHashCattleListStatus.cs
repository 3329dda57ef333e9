
namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Records which account and VALMELIN number the cattle list was loaded for.
    /// </summary>
    public interface IHashCattleListStatus
    {
        bool Initialized { get; }
        string AgateNumber { get; }
        int? ValmelinNumber { get; }
        /// <summary>
        /// True only when the list was loaded for exactly this account and VALMELIN number, so a change
        /// of account forces a reload.
        /// </summary>
        bool IsInitialized(string agateNumber, int? valmelinNumber);
    }
}
