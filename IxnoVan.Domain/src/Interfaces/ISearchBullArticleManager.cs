using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;
namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Handles API operations regarding searching bulls and selecting them.
    /// </summary>
    public interface ISearchBullArticleManager
    {
        /// <summary>
        /// Invokes the selection action and informs VALMELIN-SN.
        /// </summary>
        /// <param name="searchedSelectedBullArticle">searchedSelectedBullArticle</param>
        /// <returns>Returns Task</returns>
        Task SelectBullArticleAsync(ISearchedSelectedBullArticle searchedSelectedBullArticle);

        /// <summary>
        /// Invokes the selection action of the secondary bull articles and informs VALMELIN-SN.
        /// </summary>
        /// <param name="searchedSelectedBullArticle">searchedSelectedBullArticle</param>
        /// <returns>Returns Task</returns>
        Task SelectSecondaryBullArticleAsync(ISearchedSelectedBullArticle searchedSelectedBullArticle);
    }
}
