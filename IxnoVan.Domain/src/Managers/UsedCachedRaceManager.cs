/*
 * Records which cattle races were picked, one row per race with the local time of its last use,
 * and returns the most recently used races. SaveSelectedRaceAsync first removes the stored rows
 * for a race and then adds a fresh one. GetLastUsedRacesAsync still groups by race and keeps the
 * first row of each group before sorting by time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Taldara.Components.Database;
using Taldara.Components.Exceptions;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
	public class UsedCachedRaceManager : IxnoVan.Domain.Interfaces.IUsedCachedRaceManager
	{
		private readonly Taldara.Components.Database.IRepository<IxnoVan.Domain.DataObjects.CattleRaceDataObject> _repository;

		/// <summary>
		/// Unlike the other managers, this constructor does not check its argument for null.
		/// </summary>
		public UsedCachedRaceManager(Taldara.Components.Database.IRepository<IxnoVan.Domain.DataObjects.CattleRaceDataObject> repository)
		{
			_repository = repository;
		}

		/// <summary>
		/// Example: rows A at 10:00, B at 11:00 and C at 09:00 with numOfRacesTaken 2 give B, then
		/// A. A null or empty fetch gives an empty list, and a count of 0 or less also gives no
		/// races. If a race has duplicate rows, the row kept is whichever the repository returned
		/// first.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<IxnoVan.Domain.Enums.CattleRace>> GetLastUsedRacesAsync(int numOfRacesTaken)
		{
			List<CattleRaceDataObject> list = (await _repository.GetAsync((CattleRaceDataObject _) => true))?.ToList() ?? new List<CattleRaceDataObject>();
			if (!list.Any())
			{
				return new List<IxnoVan.Domain.Enums.CattleRace>();
			}
			return list.GroupBy((CattleRaceDataObject c) => c.CattleRace).Select((IGrouping<CattleRace, CattleRaceDataObject> c) => c.First()).ToList()
				.OrderByDescending((CattleRaceDataObject c) => c.DateUsed)
				.Take(numOfRacesTaken)
				.Select((CattleRaceDataObject c) => c.CattleRace);
		}

		public virtual async System.Threading.Tasks.Task SaveSelectedRaceAsync(IxnoVan.Domain.Enums.CattleRace cattleRace)
		{
			// Deleting before creating leaves the race with a single, newly timed row.
			await DeleteAllPreviousEntriesAsync(cattleRace);
			CattleRaceDataObject cattleRaceDataObject = new CattleRaceDataObject
			{
				CattleRace = cattleRace,
				DateUsed = DateTime.Now
			};
			await _repository.CreateAsync(cattleRaceDataObject);
		}

		protected virtual async System.Threading.Tasks.Task DeleteAllPreviousEntriesAsync(IxnoVan.Domain.Enums.CattleRace cattleRace)
		{
			// The ContinueWith delegate is async, so both the continuation and the task it returns
			// are awaited; this method returns only when every delete is done.
			await await _repository.GetAsync((CattleRaceDataObject _) => true).ContinueWith(async delegate(System.Threading.Tasks.Task<IxnoVan.Domain.DataObjects.CattleRaceDataObject[]> task)
			{
				// Result is read inside the continuation, so a failed fetch surfaces here as an
				// exception and flows out through the awaits.
				CattleRaceDataObject[] result = task.Result;
				// A null fetch result means there is nothing to delete.
				if (result != null)
				{
					CattleRaceDataObject[] array = result;
					foreach (CattleRaceDataObject cattleRaceDataObject in array)
					{
						// Only rows of the given race are deleted, each delete awaited before the
						// next one starts.
						if (cattleRaceDataObject.CattleRace == cattleRace)
						{
							await _repository.DeleteAsync(cattleRaceDataObject);
						}
					}
				}
			});
		}
	}
}
