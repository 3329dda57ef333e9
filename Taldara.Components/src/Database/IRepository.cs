using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Taldara.Components.Database
{
	/// <summary>
	/// The rows of one table of the local store.
	/// </summary>
	public interface IRepository<T> where T : new()
	{
		/// <summary>
		/// The rows that match the predicate; an empty array when none does.
		/// </summary>
		Task<T[]> GetAsync(Expression<Func<T, bool>> predicate);

		Task<int> CountAsync();

		/// <summary>
		/// Inserts the row; its ID is set to the key SQLite gave it.
		/// </summary>
		Task CreateAsync(T item);

		Task CreateAsync(IEnumerable<T> items);

		Task UpdateAsync(T item);

		Task DeleteAsync(T item);

		Task DeleteAllAsync();
	}
}
