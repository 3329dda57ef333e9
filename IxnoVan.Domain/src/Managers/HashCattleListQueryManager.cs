using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class HashCattleListQueryManager : IHashCattleListQueryManager
    {
        private readonly ICattleEntityRepo _cattleEntityRepo;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly ICurrentlySelectedCattleList _currentlySelectedCattleList;

        public HashCattleListQueryManager(
            ICattleEntityRepo cattleEntityRepo,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            ICurrentlySelectedCattleList currentlySelectedCattleList)
        {
            _cattleEntityRepo = cattleEntityRepo ?? throw new ArgumentNullException(nameof(cattleEntityRepo));
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _currentlySelectedCattleList = currentlySelectedCattleList ?? throw new ArgumentNullException(nameof(currentlySelectedCattleList));
        }

        /// <summary>
        /// The cached list is returned only for a primary VALMELIN number; otherwise the list held in
        /// memory from the last request is returned.
        /// </summary>
        public virtual async Task<IEnumerable<ICattleEntity>> GetCattleListAsync()
        {
            var (cattleEntities, isChangedValmelinNumber) = await HandleCattleEntitiesQueryAsync();
            if (isChangedValmelinNumber)
            {
                return cattleEntities;
            }

            return await Task.FromResult(_currentlySelectedCattleList.CurrentCattleList);
        }

        internal async Task<(IEnumerable<ICattleEntity>, bool)> HandleCattleEntitiesQueryAsync()
        {
            // Both a VALMELIN number and its primary flag are required, matching the rule under which
            // the cache is filled.
            if (_valmelinNumberSelectionStatus.CurrentValmelinNumber.HasValue &&
                _valmelinNumberSelectionStatus.IsCurrentValmelinNumberPrimary)
            {
                var cattleEntities = await _cattleEntityRepo.GetCattleEntitiesAsync();
                return (cattleEntities, true);
            }

            return (Enumerable.Empty<ICattleEntity>(), false);
        }
    }
}
