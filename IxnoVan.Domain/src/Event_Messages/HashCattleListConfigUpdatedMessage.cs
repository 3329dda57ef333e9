/*
 * Immutable message carrying the updated hash cattle list configuration object, stored as it was
 * given.
 */
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Event_Messages
{
    public class HashCattleListConfigUpdatedMessage
    {
        public HashCattleListConfigUpdatedMessage(IHashCattleListConfig config)
        {
            Config = config;
        }

        public IHashCattleListConfig Config { get; }
    }
}
