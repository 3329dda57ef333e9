namespace IxnoVan.Domain.Managers
{
    using Taldara.Components.ComponentMessaging;
    using IxnoVan.Domain.Event_Messages;
    using IxnoVan.Domain.Interfaces;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Publishes the bull articles selected in a search
    /// </summary>
    /// <seealso cref="IxnoVan.Domain.Interfaces.ISearchBullArticleManager" />
    public class SearchBullArticleManager : ISearchBullArticleManager
    {
        private readonly IMessageHub _messageHub;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchBullArticleManager" /> class.
        /// </summary>
        /// <param name="messageHub"></param>
        /// <exception cref="System.ArgumentNullException">messageHub</exception>
        public SearchBullArticleManager(IMessageHub messageHub)
        {
            // The hub is required; construction fails fast on null instead of on the first send.
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
        }

        /// <summary>
        /// Primary and secondary selections go out as different message types, so subscribers can
        /// tell which slot the bull fills.
        /// </summary>
        public virtual async Task SelectBullArticleAsync(ISearchedSelectedBullArticle searchedSelectedBullArticle)
        {
            await _messageHub.SendAsync(new SearchedSelectedBullArticleMessage(searchedSelectedBullArticle));
        }

        public async Task SelectSecondaryBullArticleAsync(ISearchedSelectedBullArticle searchedSelectedBullArticle)
        {
            await _messageHub.SendAsync(new SearchedSelectedSecondaryBullArticleMessage(searchedSelectedBullArticle));
        }
    }
}
