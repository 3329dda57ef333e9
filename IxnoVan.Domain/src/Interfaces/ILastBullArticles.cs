/*
 * Holds a settable collection of last bull article list items.
 */
using System.Collections.Generic;
using IxnoVan.Domain.DataObjects;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILastBullArticles
    {
        IEnumerable<ILastBullArticleListItem> BullArticles { get; set; }
    }
}
