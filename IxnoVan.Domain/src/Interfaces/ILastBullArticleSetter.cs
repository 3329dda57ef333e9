/*
 * Asynchronously selects the primary or the secondary last bull article by the index held in an
 * ISelectedLastBullIndex.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILastBullArticleSetter
    {
        Task SetLastBullArticleSelectedByIndexAsync(ISelectedLastBullIndex selectedLastBullIndex);
        Task SetSecondaryLastBullArticleSelectedByIndexAsync(ISelectedLastBullIndex selectedLastBullIndex);
    }
}
