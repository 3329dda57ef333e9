using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// IxnoVan implementation of IUserInfoManager
    /// </summary>
    public interface ISCUserInfoManager : IZoMembershipListInitializer, IUserInfoManager,
        IUserInfoLogin, IUserInfoLogout, IUserInfoInitializer, IUserInfoLoginValidation, IWorkFocusListProvider, 
        IServerEnvironmentSetter, IServerEnvironmentSetting
    {
        /// <summary>
        /// Configures the AnimalTracing integrations service canonically
        /// </summary>
        /// <param name="serverEnvironment">Server environment</param>
        void ConfigureAnimalTracingIntegrationService(string serverEnvironment);

        /// <summary>
        /// Sets the webservice config to the integration web service
        /// </summary>
        /// <param name="oAuthUserInfo">Authenticated userinfo to get an accesstoken</param>
        /// <returns>Returns the task</returns>
        Task SetWebserviceConfigAsync(IOAuthUserInfo oAuthUserInfo);

        /// <summary>
        /// Sets the current working focus setting into the web config
        /// </summary>
        /// <param name="paramSetting">VALMELIN number and genus in particular to the working focus type</param>
        /// <returns>Returns the task</returns>
        Task SetWorkingFocusOrderPrimaryValmelinNumberAsync(WorkingFocusOrderPrimaryValmelinNumberParamSetting paramSetting);

        /// <summary>
        /// Initializes the selection status of the valmelin number using the last setting options
        /// </summary>
        /// <returns>Returns the task</returns>
        Task InitializeValmelinNumberSelectionStatusAsync();

        /// <summary>
        /// Sets the current user with given OAuth user info for proceeding agate number and server environment
        /// </summary>
        /// <param name="oAuthUserInfo">Userinfo which implements IOAuthUserInfo</param>
        /// <returns>Returns task</returns>
        Task SetCurrentUserAsync(IOAuthUserInfo oAuthUserInfo);

        /// <summary>
        /// Gets the working focus list using OAuth user info
        /// </summary>
        /// <param name="oAuthUserInfo">userinfo</param>
        /// <returns>Working focus enumerable collection</returns>
        Task<IEnumerable<WorkingFocusSelection>> GetWorkingFocusesAsync(IOAuthUserInfo oAuthUserInfo);

        /// <summary>
        /// Initializes the VALMELIN Number selected by current user, working focus and genus
        /// </summary>
        /// <param name="oAuthUserInfo">Authenticated oauthuserinfo</param>
        /// <param name="workingFocusSetting">Working focus setting</param>
        /// <param name="genusSetting">Genus setting</param>
        /// <returns>Returns the task</returns>
        Task InitializeValmelinNumberSelectedByCurrentUserInfoAsync(IOAuthUserInfo oAuthUserInfo,
            WorkingFocusType workingFocusSetting, Genus genusSetting);

        /// <summary>
        /// Caches the current working focus selection list
        /// </summary>
        /// <param name="agateNumber">Current agate-number</param>
        /// <returns>Returns the task</returns>
        Task CacheCurrentWorkingFocusSelectionListAsync(string agateNumber);
    }
}
