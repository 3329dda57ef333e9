/*
 * Sets the last bull articles from an ILastBullArticles collection.
 */
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface ILastBullArticlesSetter
    {
        Task SetLastBullArticlesAsync(ILastBullArticles lastBullArticles);
    }
}
