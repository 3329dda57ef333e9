namespace IxnoVan.Navigation
{
    /// <summary>
    /// The modal pages of the family tree (animal overview and detail of relatives).
    /// </summary>
    public interface IFamilyTreeNavigation : IModalNavigation
    {
    }
}
