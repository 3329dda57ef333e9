using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.DataObjects;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Reads and saves the farm's breeding settings. A save goes to the webservice first and is
    /// then mirrored into the local metadata, but only for the primary VALMELIN number. After that a
    /// change message is published.
    /// </summary>
    public class EstrusMasterDataManager : IEstrusMasterDataManager
    {
        private readonly IGetEstrusMasterDataManager _get;
        private readonly ISaveEstrusMasterDataManager _save;
        private readonly ISCMetadataManager _metadataManager;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IMessageHub _messageHub;

        public EstrusMasterDataManager(IMessageHub messageHub, IGetEstrusMasterDataManager get, ISaveEstrusMasterDataManager save, ISCMetadataManager metadataManager, IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            _get = get ?? throw new ArgumentNullException(nameof(get));
            _save = save ?? throw new ArgumentNullException(nameof(save));
            _metadataManager = metadataManager;
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
        }

        public virtual async Task<EstrusMasterData> GetEstrusMasterDataAsync()
        {
            return await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleEstrusCalendarMasterData, _get.GetEstrusMasterDataAsync());
        }

        public virtual async Task SaveEstrusMasterDataAsync(EstrusMasterData masterData)
        {
            // masterData must not be null. The guard runs before any request is made.
            ParameterCheckHandler.ArgumentNullGuard(masterData);

            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.msgTitleGetEstrusMasterDataError, SaveEstrusMasterAsync(masterData));
            // This is reached only when the save did not throw through the handler. Listeners use
            // the message to reload the settings.
            await _messageHub.SendAsync(new EstrusMasterDataChanged());
        }

        protected virtual async Task SaveEstrusMasterAsync(EstrusMasterData masterData)
        {
            // The local metadata copy is written only if the webservice save ran to completion and
            // the current VALMELIN number is primary. A faulted or cancelled save skips the local
            // write.
            await _save.SaveEstrusMasterDataAsync(masterData);
            if (_valmelinNumberSelectionStatus.IsCurrentValmelinNumberPrimary)
            {
                await _metadataManager.SaveEstrusMasterDataAsync(masterData);
            }
        }
    }
}
