using VALMELIN.Domain.Managers;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using System;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// IxnoVan implementation of MetadataManager
    /// </summary>
    public interface ISCMetadataManager : IMetadataManager
    {
        /// <summary>
        /// Gets the alarm time for alerting an alarm
        /// </summary>
        /// <returns>AlarmTime</returns>
        Task<DateTime?> GetAlertAlarmTimeAsync();

        /// <summary>
        /// Sets the alarm time for alerting an alarm
        /// </summary>
        /// <returns>Returns task</returns>
        Task SetAlertAlarmTimeAsync(DateTime? alarmTime);

        /// <summary>
        /// Checks whether last selected valmelin number is primary. 
        /// </summary>
        /// <returns>True for primary, False for Republica, Null for no selection exists yet</returns>
        Task<bool?> IsCattleListLastSelectedValmelinNumberPrimaryAsync();

        /// <summary>
        /// Sets the last selection of valmelin number as primary / Republica
        /// </summary>
        /// <param name="isPrimary">True, if valmelin number is primary. False for Republica</param>
        /// <returns>Returns task</returns>
        Task SetCattleListLastValmelinNumberOrderAsync(bool isPrimary );

        /// <summary>
        /// Gets the hash code of the last number cattle list rendered
        /// </summary>
        /// <returns>CattleList hashCode</returns>
        Task<string> GetCattleListHashCodeAsync();

        /// <summary>
        /// Stores the hash code of the cattle list rendered for recognizing id changed were made
        /// </summary>
        /// <param name="hashCode">Hash code of the list to intercept</param>
        /// <returns>Returns the task</returns>
        Task SetCattleListHashCode(string hashCode);

        /// <summary>
        /// Gets the master data for estrus dairy
        /// </summary>
        /// <returns>EstrusMasterData</returns>
        Task<EstrusMasterData> GetEstrusMasterDataAsync();

        /// <summary>
        /// Saving the master data for estrus-dairy
        /// </summary>
        /// <param name="masterData">Master data to save</param>
        /// <returns>Returns the task</returns>
        Task SaveEstrusMasterDataAsync(EstrusMasterData masterData);

        /// <summary>
        /// Gets the metadata primary working focus for upon login
        /// </summary>
        /// <returns>Primary working focus meta data</returns>
        Task<PrimaryWorkingFocusMetaData> GetPrimaryWorkingFocusDataAsync();

        /// <summary>
        /// Saving the meta data for the primary working focus
        /// </summary>
        /// <param name="primaryWorkingFocusMetaData">Primary working focus meta data</param>
        /// <returns>Returns the task</returns>
        Task SavePrimaryWorkingFocusDataAsync(PrimaryWorkingFocusMetaData primaryWorkingFocusMetaData);

        /// <summary>
        /// Saves the bull type for insemination process
        /// </summary>
        /// <param name="bullType">Nullable bull type to save</param>
        Task SaveInseminationBullTypeAsync(BullType? bullType);

        /// <summary>
        /// Gets the stored bull type for zo-insemination
        /// </summary>
        /// <returns>Task of BullType</returns>
        Task<BullType> GetZoInseminationBullTypeAsync();
    }
}
