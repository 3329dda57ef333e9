/*
 * Carries one integer order value for a bull article search in a readonly field exposed through a
 * get-only property, so it cannot change after construction.
 */
namespace IxnoVan.Navigation
{
    public class SearchBullArticleNavParam : NavParamBase
    {
        #region private member

        private readonly int _searchBullArticleOrder;

        #endregion

        #region constructors

        public SearchBullArticleNavParam(int searchBullArticleOrder)
        {
            _searchBullArticleOrder = searchBullArticleOrder;
        }

        #endregion

        #region public properties
        public int SearchBullArticleOrder => _searchBullArticleOrder;

        #endregion
    }

}
