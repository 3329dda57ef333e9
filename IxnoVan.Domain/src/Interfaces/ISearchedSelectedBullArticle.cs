namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Bull article picked in the bull article search, sent to the page that asked for it.
    /// </summary>
    public interface ISearchedSelectedBullArticle : ISelectedBullArticle
    {
    }
}
