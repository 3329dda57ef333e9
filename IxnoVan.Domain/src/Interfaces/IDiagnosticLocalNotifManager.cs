/*
 * InitializeLocalNotifListAsync returns the manager itself, so a caller awaits it and then reads
 * LocalNotifList and TotalNumOfNotif from the result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IDiagnosticLocalNotifManager
    {
        IEnumerable<LocalNotificationData> LocalNotifList { get; }

        int TotalNumOfNotif { get; }

        Task<IDiagnosticLocalNotifManager> InitializeLocalNotifListAsync();
    }
}
