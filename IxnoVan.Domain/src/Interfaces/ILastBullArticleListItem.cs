/*
 * Describes one entry in the last bull article list: its index, the bull's name and ear tag
 * number, and the article's name and id.
 */
using IxnoVan.Domain.DataObjects;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILastBullArticleListItem
    {
        int Index { get; set; }
        string BullName { get; set; }
        string ArticleName { get; set; }
        string ArticleId { get; set; }
        string BullEartagnumber { get; set; }
    }
}
