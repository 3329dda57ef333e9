namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// A bull article picked from the last ordered ones, found by its index in that list.
    /// </summary>
    public interface ISelectedLastBullArticle : ISelectedLastBullIndex
    {
    }
}
