/*
 * Fetches the hashed cattle list from the webservice and compares its MD5 with the stored hash.
 * The local cattle cache and the stored hash are refreshed only for a primary VALMELIN number.
 * Whatever the hash result, the fetched list becomes CurrentCattleList, which the class also
 * exposes as ICurrentlySelectedCattleList for readers that don't use the cache. After each
 * request, two messages report whether the hash changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Responses;

namespace IxnoVan.Domain.Managers
{
    public class HashCattleListRequestManager : IHashCattleListRequestManager, ICurrentlySelectedCattleList
    {
        private readonly IMessageHub _messageHub;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IIxnoVanWS _webservice;
        private readonly ISCMetadataManager _metadataManager;
        private readonly ICattleEntityRepo _cattleEntityRepo;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;

        /// <summary>
        /// Starts empty and is replaced, not appended to, on every completed request; it stays
        /// empty until RequestCattleListAsync has run.
        /// </summary>
        public virtual IEnumerable<ICattleEntity> CurrentCattleList { get; set; } =
            Enumerable.Empty<ICattleEntity>();

        public HashCattleListRequestManager(
            IMessageHub messageHub,
            IWebserviceConfigurator webserviceConfigurator,
            IIxnoVanWS webservice,
            ISCMetadataManager metadataManager,
            ICattleEntityRepo cattleEntityRepo,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _webservice = webservice ?? throw new ArgumentNullException(nameof(webservice));
            _metadataManager = metadataManager ?? throw new ArgumentNullException(nameof(metadataManager));
            _cattleEntityRepo = cattleEntityRepo ?? throw new ArgumentNullException(nameof(cattleEntityRepo));
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ??
                                        throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _webserviceConfigurator = webserviceConfigurator ??
                                      throw new ArgumentNullException(nameof(webserviceConfigurator));
        }

        public virtual async Task RequestCattleListAsync(bool isZoMember)
        {
            // Resets to the default webservice configuration before the request, while the
            // label-base managers reset to their own configuration, so each request sets the
            // configuration it needs.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);
            var hashedCattleList = await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(
                _webservice.GetHashedCattleListAsync(DateTime.Now, isZoMember));
            // Caching runs before CurrentCattleList is set, so if caching throws, the in-memory
            // list keeps its previous value and no messages are sent.
            var isCattleListHashUpdated = await HandleCattleCachingAsync(hashedCattleList);
            CurrentCattleList = CattleEntity.CreateInstances(hashedCattleList.CattleLivestock);
            await _messageHub.SendAsync(HashCattleListRequested.CreateInstance(isCattleListHashUpdated));
            await _messageHub.SendAsync(AnimalListChanged.CreateInstance(isCattleListHashUpdated));
        }

        internal async Task<bool> HandleCattleCachingAsync(HashedCattleListResponse hashedCattleListResponse)
        {
            var cattleListHashCode = await _metadataManager.GetCattleListHashCodeAsync();
            // A null stored hash is compared as an empty string, so any non-empty response hash
            // counts as a change.
            var isCattleListHashUpdated = !(cattleListHashCode ?? string.Empty)
                .Equals(hashedCattleListResponse.CattleLivestockMd5);
            if (!isCattleListHashUpdated)
            {
                return false;
            }

            // Non-primary VALMELIN numbers report a change but never overwrite the cache or the stored
            // hash, so the next primary request still sees the list as new.
            if (!_valmelinNumberSelectionStatus.CurrentValmelinNumber.HasValue ||
                !_valmelinNumberSelectionStatus.IsCurrentValmelinNumberPrimary)
            {
                return true;
            }

            // The cache is written before the hash is saved. If a failure happens in between, the
            // old hash stays, and the next request sees a mismatch and rewrites the cache.
            await _cattleEntityRepo.CacheCattleEntityAsync(hashedCattleListResponse.CattleLivestock);
            await _metadataManager.SetCattleListHashCode(hashedCattleListResponse.CattleLivestockMd5);

            return true;
        }
    }
}
