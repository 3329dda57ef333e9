/*
 * Builds the initial list of cattle label sectors and publishes it on the message hub. It first
 * has the production sector manager request the sector list. It then reads the stored production
 * sectors with Genus 1 and prepends an unsubscribe entry. The resulting list is sent as an
 * InitialLabelSectorCattleListRequestMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class LabelBaseProductionSectorCattleListRequestManager : ILabelBaseProductionSectorCattleListRequestManager
    {
        private readonly ILabelBaseProductionSectorListRequestManager _productionSectorListRequestManager;
        private readonly IRepository<ProductionSectorEntity> _productionSectorRepo;
        private readonly IMessageHub _messageHub;
            
        public LabelBaseProductionSectorCattleListRequestManager(
            ILabelBaseProductionSectorListRequestManager productionSectorListRequestManager,
            IRepository<ProductionSectorEntity> productionSectorRepo,
            IMessageHub messageHub)
        {
            _productionSectorListRequestManager = productionSectorListRequestManager;
            _productionSectorRepo = productionSectorRepo;
            _messageHub = messageHub;
        }
            
        public virtual async Task RequestInitialProductionSectorListAsync()
        {
            await _productionSectorListRequestManager.RequestProductionSectorListAsync();
            
            // A null repository result is treated as no sectors.
            var productionSectorEntities = (await _productionSectorRepo.GetAsync(x => x.Genus == 1))
                ?.ToList() ?? new List<ProductionSectorEntity>();
            
            // The unsubscribe entry is always first, so the message never carries an empty list.
            // With two stored sectors it carries three entries.
            var labelSectorEntitiesList = new List<ICattleLabelSectorEntity>
            {
                CattleLabelSectorEntity.AddUnsubscribeCattleLabelSector()
            };
            
            // Each stored sector becomes one label sector from its Key and Name, keeping
            // repository order. With no sectors, only the unsubscribe entry remains.
            labelSectorEntitiesList.AddRange(productionSectorEntities.Any()
                ? productionSectorEntities.Select(x =>
                    CattleLabelSectorEntity.CreateCattleLabelSector(x.Key, x.Name))
                : Enumerable.Empty<CattleLabelSectorEntity>());
                
            await _messageHub.SendAsync(
                new InitialLabelSectorCattleListRequestMessage(labelSectorEntitiesList));
        }
    }
}
