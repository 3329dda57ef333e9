/*
 * Holds a single cattle-list configuration in a repository and announces changes through the
 * message hub. Reading takes the last stored row or builds defaults from the injected factory.
 * Writing replaces all stored rows with the given config and only then sends
 * HashCattleListConfigUpdatedMessage, so listeners that read the config back see the new value.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class HashCattleListConfigManager : IHashCattleListConfigManager
    {
        private readonly IMessageHub _messageHub;
        private readonly IRepository<HashCattleListConfig> _hashCattleListConfigRepository;
        /// <summary>
        /// The factory supplies a new config instance each time defaults are needed.
        /// </summary>
        private readonly Func<IHashCattleListConfig> _hashCattleListConfigFactory;

        public HashCattleListConfigManager(
            IMessageHub messageHub,
            IRepository<HashCattleListConfig> hashCattleListConfigRepository,
            Func<IHashCattleListConfig> hashCattleListConfigFactory)
        {
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _hashCattleListConfigRepository = hashCattleListConfigRepository ?? throw new ArgumentNullException(nameof(hashCattleListConfigRepository));
            _hashCattleListConfigFactory = hashCattleListConfigFactory ?? throw new ArgumentNullException(nameof(hashCattleListConfigFactory));
        }

        public virtual async Task<IHashCattleListConfig> GetHashCattleListConfigAsync()
        {
            // Only the last stored row counts; when none exists, a fresh config with age-in-month
            // and SeldaDex selected is returned but not saved.
            return (await _hashCattleListConfigRepository.GetAsync(x => true))?.LastOrDefault() ?? GetDefaultValues();
        }

        protected virtual IHashCattleListConfig GetDefaultValues()
        {
            // Defaults are built fresh on each call and are not persisted, so repeated reads on an
            // empty store each get a new object with the two flags below set.
            var hashCattleListConfig = _hashCattleListConfigFactory();
            hashCattleListConfig.IsAgeInMonthSelected = true;
            hashCattleListConfig.IsIpsSuisseSelected = true;
            return hashCattleListConfig;
        }

        public virtual async Task UpdateHashCattleListConfigAsync(IHashCattleListConfig hashCattleListConfig)
        {
            await _hashCattleListConfigRepository.DeleteAllAsync();
            // The config is cast to HashCattleListConfig because the repository stores that
            // concrete type.
            await _hashCattleListConfigRepository.CreateAsync(hashCattleListConfig as HashCattleListConfig);
            await _messageHub.SendAsync(new HashCattleListConfigUpdatedMessage(hashCattleListConfig));
        }
    }
}
