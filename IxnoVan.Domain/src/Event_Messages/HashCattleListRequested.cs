/*
 * Message asking for the hash cattle list. The private constructor makes CreateInstance the only
 * way to build one, and its flag says whether the hash was updated.
 */
namespace IxnoVan.Domain.Event_Messages
{
    public class HashCattleListRequested
    {
        public bool IsCattleListHashUpdated { get; }

        private HashCattleListRequested(bool isCattleListHashUpdated)
        {
            IsCattleListHashUpdated = isCattleListHashUpdated;
        }

        public static HashCattleListRequested CreateInstance(bool isCattleListHashUpdated) => new HashCattleListRequested(isCattleListHashUpdated);
    }
}
