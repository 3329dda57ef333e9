/*
 * Reads and replaces the whole set of action calendar records through a generic repository.
 * GetAllAsync returns every stored record, and SyncAsync clears the store before writing the
 * supplied set, so afterwards the store holds only that set.
 */
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Managers
{
    public class ActionCalendarRepository : IActionCalendarRepository
    {
        private readonly IRepository<ActionCalendar> _repo;

        public ActionCalendarRepository(IRepository<ActionCalendar> repo)
        {
            _repo = repo ?? throw new ArgumentNullException(nameof(repo));
        }

        public virtual async Task<IEnumerable<IActionCalendar>> GetAllAsync()
        {
            // The always-true predicate selects every record, and a null result becomes an empty
            // sequence.
            var result = await _repo.GetAsync(_ => true);

            return result ?? Enumerable.Empty<IActionCalendar>();
        }

        public virtual async Task SyncAsync(IEnumerable<IActionCalendar> actionCalendars)
        {
            await _repo.DeleteAllAsync();

            // Cast is deferred, so an element that is not an ActionCalendar throws
            // InvalidCastException only when the sequence is enumerated, after the delete has
            // already run.
            await _repo.CreateAsync(actionCalendars.Cast<ActionCalendar>());
        }
    }
}
