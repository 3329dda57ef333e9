/*
 * Provides the cattle list for label registration selection, using one of two sources chosen by
 * the label sector key. Key 0 requests the label notification list and then reads every stored
 * label notification from the repository. Any other key uses the currently selected cattle list
 * and numbers its entries. Both paths turn the result into a list before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;

namespace IxnoVan.Domain.Managers
{
    public class CattleLabelRegistrationCattleListQueryManager : ICattleLabelRegistrationCattleListQueryManager
    {
        private readonly ICurrentlySelectedCattleList _currentlySelectedCattleList;
        private readonly ILabelBaseLocalNotificationListRequestManager _labelBaseLocalNotificationListRequestManager;
        private readonly IRepository<LabelNotificationEntity> _labelNotificationRepo;

        public CattleLabelRegistrationCattleListQueryManager(
            ICurrentlySelectedCattleList currentlySelectedCattleList, 
            ILabelBaseLocalNotificationListRequestManager labelBaseLocalNotificationListRequestManager, 
            IRepository<LabelNotificationEntity> labelNotificationRepo)
        {
            _currentlySelectedCattleList = currentlySelectedCattleList;
            _labelBaseLocalNotificationListRequestManager = labelBaseLocalNotificationListRequestManager;
            _labelNotificationRepo = labelNotificationRepo;
        }


        public virtual async Task<IEnumerable<ICattleLabelRegistrationSelectionItemEntity>> GetCattleListAsync(int labelSectorKey)
        {
            if (labelSectorKey == 0)
            {
                // The request is awaited before the repository is read, so the two never overlap.
                await _labelBaseLocalNotificationListRequestManager.RequestLabelNotificationListAsync();
                var labelNotifications = await _labelNotificationRepo.GetAsync(x => true);
                // A null repository result gives an empty list; each item keeps the notification's
                // own production sector key and gets an empty name.
                return (labelNotifications ?? Enumerable.Empty<LabelNotificationEntity>())
                    .Select(labelNotificationEntity => CattleLabelRegistrationSelectionItemEntity.CreateCattleLabelRegistrationSelectionItemEntity(labelNotificationEntity.ProductionSectorKey, labelNotificationEntity.EarTagNumber, string.Empty)).ToList();
            }

            // The counter is captured by the lambda and ToList runs it at once, so three cattle
            // get keys 0, 1 and 2 whatever nonzero labelSectorKey was passed.
            int idx = 0;
            return _currentlySelectedCattleList.CurrentCattleList.Select(cattleEntity => CattleLabelRegistrationSelectionItemEntity.CreateCattleLabelRegistrationSelectionItemEntity(idx++, cattleEntity.EarTagNumber, cattleEntity.Name)).ToList();
        }
    }
}
