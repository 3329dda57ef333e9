/*
 * Extends a list item with a generic Map that builds an ILastBullArticleListItem from any data
 * object.
 */
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILastBullArticleListItemMapper : ILastBullArticleListItem
    {
        ILastBullArticleListItem Map<TDataObjectBase>(TDataObjectBase dataObject);
    }
}
