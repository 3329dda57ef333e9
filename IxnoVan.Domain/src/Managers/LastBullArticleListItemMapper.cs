/*
 * Maps LastBullArticleDataObject records to list items. The same class serves both as the mapper
 * and as the item it produces.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class LastBullArticleListItemMapper : ILastBullArticleListItemMapper, ILastBullArticleListItem
    {
        /// <summary>
        /// String properties default to empty, so a fresh item exposes no null text until set.
        /// </summary>
        public virtual string BullName { get; set; } = string.Empty;
        public virtual string ArticleName { get; set; } = string.Empty;
        public string ArticleId { get; set; } = string.Empty;
        public string BullEartagnumber { get; set; } = string.Empty;

        public LastBullArticleListItemMapper()
        {
        }
        
        public virtual int Index { get; set; }

        /// <summary>
        /// Returns null for any other object type. Otherwise it returns a new instance whose Index
        /// is the record's ID.
        /// </summary>
        public virtual ILastBullArticleListItem Map<TDataObjectBase>(TDataObjectBase dataObject)
        {
            if(!(dataObject is LastBullArticleDataObject bullArticle))
                return null;

            return new LastBullArticleListItemMapper()
            {
                Index = bullArticle.ID,
                ArticleName = bullArticle.BullArticleName,
                BullName = bullArticle.BullName,
                ArticleId = bullArticle.BullArticleId,
                BullEartagnumber = bullArticle.BullEartagNumber
            };
        }
    }
}
