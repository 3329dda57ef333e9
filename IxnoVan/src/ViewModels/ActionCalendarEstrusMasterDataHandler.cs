using System;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Managers;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Supplies heat-cycle master data, choosing local metadata or the server depending on the user
    /// setting.
    /// </summary>
    public class ActionCalendarEstrusMasterDataHandler : IActionCalendarEstrusMasterDataHandler
    {
        #region Dependencies
        /// <summary>
        /// The get estrus master data manager.
        /// </summary>
        private readonly IGetEstrusMasterDataManager _getEstrusMasterDataManager;

        /// <summary>
        /// The metadata manager.
        /// </summary>
        private readonly ISCMetadataManager _scMetadataManager;

        /// <summary>
        /// The initialize estrus master data manager.
        /// </summary>
        private readonly IInitializeEstrusMasterDataManager _initializeEstrusMasterDataManager;

        /// <summary>
        /// The app context.
        /// </summary>
        private readonly IAppContext _appContext;

        /// <summary>
        /// The task handler.
        /// </summary>
        private readonly IDomainTaskHandler _taskHandler;
        #endregion Dependencies

        #region Constructor
        public ActionCalendarEstrusMasterDataHandler(IGetEstrusMasterDataManager getEstrusMasterDataManager,
                                                     ISCMetadataManager scMetadataManager,
                                                     IInitializeEstrusMasterDataManager initializeEstrusMasterDataManager,
                                                     IAppContext appContext,
                                                     IDomainTaskHandler taskHandler)
        {
            _getEstrusMasterDataManager = getEstrusMasterDataManager;
            _scMetadataManager = scMetadataManager;
            _initializeEstrusMasterDataManager = initializeEstrusMasterDataManager;
            _appContext = appContext;
            _taskHandler = taskHandler;
        }
        #endregion Constructor

        /// <summary>
        /// Gets or sets the estrus master data that contains all user selection.
        /// </summary>
        public virtual EstrusMasterData EstrusMasterData { get; set; }

        /// <summary>
        /// Gets a value indicating whether estrus master data is existing.
        /// </summary>
        public virtual bool IsEstrusMasterDataExisting => EstrusMasterData != null;

        /// <summary>
        /// Sets the estrus master data.
        /// </summary>
        /// <returns></returns>
        public virtual async Task SetEstrusMasterDataAsync()
        {
            // Reads IsPrimaryValmelinNumber at call time, so switching the user setting changes the
            // source on the next call.
            var result = await GetEstrusDataAsync(
                isPrimaryValmelinNumber: _appContext.IsCurrentValmelinNumberPrimary,
                getEstrusMasterDataFromMetadata: GetEstrusMasterDataFromMetaAsync,
                getEstrusMasterDataFromServer: _getEstrusMasterDataManager.GetEstrusMasterDataAsync);

            // Overwrites any earlier value; if a source returns null, IsEstrusMasterDataExisting
            // becomes false.
            EstrusMasterData = result;
        }

        /// <summary>
        /// Gets the estrus data asynchronous.
        /// </summary>
        /// <param name="isPrimaryValmelinNumber">The is primary VALMELIN number.</param>
        /// <param name="getEstrusMasterDataFromMetadata">The get data from meta data.</param>
        /// <param name="getEstrusMasterDataFromServer">The get data from server.</param>
        /// <returns></returns>
        protected virtual Task<EstrusMasterData> GetEstrusDataAsync(bool isPrimaryValmelinNumber, Func<Task<EstrusMasterData>> getEstrusMasterDataFromMetadata, Func<Task<EstrusMasterData>> getEstrusMasterDataFromServer)
        {
            // Only one delegate is invoked; metadata is used when the primary VALMELIN number flag is
            // set, otherwise the server.
            return isPrimaryValmelinNumber
                ? getEstrusMasterDataFromMetadata.Invoke()
                : getEstrusMasterDataFromServer.Invoke();
        }

        /// <summary>
        /// Gets the estrus master data from meta asynchronous.
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<EstrusMasterData> GetEstrusMasterDataFromMetaAsync()
        {
            // First try the locally stored metadata, which avoids initialization when data already
            // exists.
            var response = await _scMetadataManager.GetEstrusMasterDataAsync();

            if (response != null)
            {
                return response;
            }

            // Initialization only runs when the first read returned null; it is expected to
            // populate the metadata store.
            await _initializeEstrusMasterDataManager.InitializeEstrusMasterDataAsync();

            // A second read after initialization; this may still be null if initialization stored
            // nothing, and no further retry follows.
            return await _scMetadataManager.GetEstrusMasterDataAsync();
        }
    }
}
