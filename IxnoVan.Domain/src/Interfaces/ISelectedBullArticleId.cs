/*
 * Holds settable string ids of a primary and a secondary bull article.
 */
namespace IxnoVan.Domain.Interfaces
{
    public interface ISelectedBullArticleId
    {
        string BullArticleId { get; set; }

        string SecondaryBullArticleId { get; set; }
    }
}
