namespace IxnoVan.Models
{
    /// <summary>A breeding organisation membership shown on the user profile.</summary>
    public interface IUserProfileOrganizationModel
    {
        string Name { get; set; }
        string HasOwnStockInseminator { get; set; }
        string IsBioFarm { get; set; }
    }
}
