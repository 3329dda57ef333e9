/*
 * Loads every stored local notification from the repository into an in-memory list and records how
 * many there are. LocalNotifList holds an empty list and TotalNumOfNotif holds zero until
 * InitializeLocalNotifListAsync runs, and each run replaces both. The method returns the manager
 * itself, so a caller can await it and read the properties straight away.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using System.Linq;

namespace IxnoVan.Domain.Managers
{
    public class DiagnosticLocalNotifManager : IDiagnosticLocalNotifManager
    {
        private readonly IRepository<LocalNotificationData> _localNotificationRepository;

        public virtual IEnumerable<LocalNotificationData> LocalNotifList { get; private set; } =
            new List<LocalNotificationData>();

        public DiagnosticLocalNotifManager(IRepository<LocalNotificationData> localNotificationRepository)
        {
            _localNotificationRepository = localNotificationRepository ??
                                           throw new ArgumentNullException("localNotificationRepository");
        }

        public virtual int TotalNumOfNotif { get; private set; }

        public virtual async Task<IDiagnosticLocalNotifManager> InitializeLocalNotifListAsync()
        {
            // The predicate that is always true asks the repository for every row.
            var getNotifRepoTask = _localNotificationRepository.GetAsync(_ => true);
            var localNotif =
                await getNotifRepoTask.HandleAsync();

            // A null result leaves the list empty rather than null.
            LocalNotifList = localNotif?.ToList() ?? new List<LocalNotificationData>();

            // Counted from the materialized list, so it matches LocalNotifList as it was loaded.
            TotalNumOfNotif = LocalNotifList.Count();

            return this;
        }
    }
}
