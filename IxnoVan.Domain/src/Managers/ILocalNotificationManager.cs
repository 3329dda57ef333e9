using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Manager which handles local notification for PCLs
    /// </summary>
    public interface ILocalNotificationManager
    {
        /// <summary>
        /// Processes the alarm action given to create local notification
        /// </summary>
        /// <param name="alarmActions">alarm actions to process</param>
        /// <param name="estrusMasterData">estru master data</param>
        /// <returns>Task of the local notification</returns>
        Task ProcessAlarmNotificationsAsync(IEnumerable<IActionCalendar> alarmActions, EstrusMasterData estrusMasterData);
    }
}
