using System.Threading.Tasks;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Caches the webservice breeding settings in local metadata when the current VALMELIN number is
    /// primary.
    /// </summary>
    public class InitializeEstrusMasterDataManager : IInitializeEstrusMasterDataManager
    {
        private readonly IGetEstrusMasterDataManager _getEstrusMasterDataManager;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly ISCMetadataManager _scMetadataManager;

        public InitializeEstrusMasterDataManager(IGetEstrusMasterDataManager getEstrusMasterDataManager, IValmelinNumberSelectionStatus valmelinNumberSelectionStatus, ISCMetadataManager scMetadataManager)
        {
            _getEstrusMasterDataManager = getEstrusMasterDataManager;
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus;
            _scMetadataManager = scMetadataManager;
        }


        public virtual async Task InitializeEstrusMasterDataAsync()
        {
            // An empty title is passed to the handler, so errors here have no specific heading.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(string.Empty, InitializeTask());
        }

        protected virtual async Task InitializeTask()
        {
            // Settings are cached only for the primary VALMELIN number. For any other number nothing is
            // fetched.
            if (!_valmelinNumberSelectionStatus.IsCurrentValmelinNumberPrimary)
            {
                return;
            }
            EstrusMasterData masterData = await _getEstrusMasterDataManager.GetEstrusMasterDataAsync();
            // masterData can be null here when the webservice returned no response.
            await _scMetadataManager.SaveEstrusMasterDataAsync(masterData);
        }
    }
}
