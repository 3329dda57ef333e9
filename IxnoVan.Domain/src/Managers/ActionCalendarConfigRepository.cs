/*
 * Keeps the action calendar configuration as a record in a generic repository. Reads return the
 * last stored record, and updates replace the stored one.
 */
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    public class ActionCalendarConfigRepository : IActionCalendarConfigRepository
    {
        private readonly IRepository<ActionCalendarConfig> _repo;

        public ActionCalendarConfigRepository(IRepository<ActionCalendarConfig> repo)
        {
            _repo = repo ?? throw new ArgumentNullException(nameof(repo));
        }

        public virtual async Task<IActionCalendarConfig> GetAsync()
        {          
            // If nothing is stored or the query yields null, this returns a new default
            // ActionCalendarConfig, which is not saved.
            return (await _repo.GetAsync(x => true))?.LastOrDefault() ?? new ActionCalendarConfig() ;
        }

        public virtual async Task UpdateAsync(IActionCalendarConfig config)
        {
            // This cast throws InvalidCastException for any IActionCalendarConfig that is not an
            // ActionCalendarConfig.
            var calendarConfig = (ActionCalendarConfig)config;
            // The record is deleted and then recreated; if CreateAsync fails after the delete
            // succeeds, no configuration remains stored.
            await _repo.DeleteAsync(calendarConfig);
            await _repo.CreateAsync(calendarConfig);
        }

    }
}
