/*
 * Immutable message carrying the bull article chosen in a search, stored as it was given.
 */
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Event_Messages
{
    public class SearchedSelectedBullArticleMessage
    {
        public SearchedSelectedBullArticleMessage(ISearchedSelectedBullArticle searchedSelectedBullArticle)
        {
            SelectedBullArticle = searchedSelectedBullArticle;
        }

        public ISearchedSelectedBullArticle SelectedBullArticle { get; }
    }
}
