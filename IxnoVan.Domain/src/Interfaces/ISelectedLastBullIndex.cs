/*
 * Adds nullable primary and secondary bull article indexes to the selected article details.
 */
namespace IxnoVan.Domain.Interfaces
{
    public interface ISelectedLastBullIndex : ISelectedBullArticle, ISelectedBullArticleId
    {
        int? SelectedBullArticleIndex { get; set; }

        int? SelectedSecondaryBullArticleIndex { get; set; }
    }
}
