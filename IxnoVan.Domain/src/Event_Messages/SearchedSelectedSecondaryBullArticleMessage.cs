/*
 * Carries the same kind of payload as the primary bull article message, but for a secondary bull
 * article. It is held in a read-only field and exposed through a getter-only property.
 */
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Event_Messages
{
    public class SearchedSelectedSecondaryBullArticleMessage
    {
        private readonly ISearchedSelectedBullArticle _searchedSelectedBullArticle;

        public SearchedSelectedSecondaryBullArticleMessage(ISearchedSelectedBullArticle searchedSelectedBullArticle)
        {
            _searchedSelectedBullArticle = searchedSelectedBullArticle;
        }

        public ISearchedSelectedBullArticle SearchedSelectedBullArticle => _searchedSelectedBullArticle;
    }
}
