namespace IxnoVan.Models
{
    /// <summary>Name, ear tag number and history state of the cow shown above its estrus history.</summary>
    public interface ICattleIdentityModel
    {
        string CattleName { get; set; }
        string EarTagNumber { get; set; }
        string CattleHistoryState { get; set; }
    }
}
