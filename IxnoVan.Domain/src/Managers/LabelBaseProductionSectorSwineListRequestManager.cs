/*
 * Builds the list of swine label sectors and publishes it on the message hub as an
 * InitialLabelSectorSwineListRequestMessage. When the feature flag is set, it first has the
 * production sector list manager request the sector list. It then reads the stored production
 * sectors, keeps the matching ones and converts each into a swine label sector. When the flag is
 * clear, an empty list is published instead.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;

namespace IxnoVan.Domain.Managers
{
    public class LabelBaseProductionSectorSwineListRequestManager : ILabelBaseProductionSectorSwineListRequestManager
    {
        private readonly ILabelBaseProductionSectorListRequestManager _prodSectorListRequestManager;
        private readonly IRepository<ProductionSectorEntity> _productionSectorRepo;
        private readonly IMessageHub _messageHub;

        public LabelBaseProductionSectorSwineListRequestManager(
                ILabelBaseProductionSectorListRequestManager prodSectorListRequestManager,
                IRepository<ProductionSectorEntity> productionSectorRepo,
                IMessageHub messageHub)
        {
            _prodSectorListRequestManager = prodSectorListRequestManager ?? throw new ArgumentNullException(nameof(prodSectorListRequestManager));
            _productionSectorRepo = productionSectorRepo ?? throw new ArgumentNullException(nameof(productionSectorRepo));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
        }

        /// <summary>
        /// On the true path, failures are routed through IxnoVanWSExceptionHandler under the swine
        /// arrival notification title. On the false path, no lookup happens and subscribers receive
        /// an empty sector list.
        /// </summary>
        public virtual async Task RequestInitialProductionSectorSwineListAsync(bool isIpsSuisseFunctionActivated)
        {
            if (isIpsSuisseFunctionActivated)
            {
                await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleSwineArrivalNotification, 
                        RequestInitialProductionSectorSwineListInternalAsync());
            }
            else
            {
                await _messageHub.SendAsync(new InitialLabelSectorSwineListRequestMessage(new System.Collections.Generic.List<ISwineLabelSectorEntity>()));
            }
        }

        internal async Task RequestInitialProductionSectorSwineListInternalAsync()
        {
            // This is awaited before the repository read, so the query runs only after the list
            // request has finished.
            await _prodSectorListRequestManager.RequestProductionSectorListAsync();

            // A null result from GetAsync becomes an empty list. For example, sectors with (Genus
            // 2, allowed), (Genus 2, not allowed) and (Genus 1, allowed) keep only the first.
            var prodSector = (await _productionSectorRepo.GetAsync(x => true))
                ?.Where(x => x.Genus == 2 && x.AllowLabelRegistrations)
                ?.ToList() ?? new System.Collections.Generic.List<ProductionSectorEntity>();
            // Both branches yield a List of ISwineLabelSectorEntity, so the message gets an empty
            // list rather than null when nothing matches.
            var swineLabelSectorList = prodSector.Any()
                    ? prodSector.Select(SwineLabelSectorEntity.CreateSwineLabelSector).ToList()
                    : new System.Collections.Generic.List<ISwineLabelSectorEntity>();

            await _messageHub.SendAsync(new InitialLabelSectorSwineListRequestMessage(swineLabelSectorList));
        }
    }
}
