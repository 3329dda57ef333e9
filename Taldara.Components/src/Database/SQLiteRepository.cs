/*
 * Passes each operation on T's table to the SQLiteAsyncConnection of the injected IDatabase. It
 * creates no table itself, so the table is expected to exist already, for example through
 * IDatabase.CreateTableAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Taldara.Components.Database
{
	/// <summary>
	/// The rows of the table of T in the database of the scope, through sqlite-net.
	/// </summary>
	public class SQLiteRepository<T> : IRepository<T> where T : new()
	{
		private readonly IDatabase _database;

		public SQLiteRepository(IDatabase database)
		{
			_database = database ?? throw new ArgumentNullException(nameof(database));
		}

		public virtual Task<T[]> GetAsync(Expression<Func<T, bool>> predicate)
		{
			// sqlite-net translates the predicate into a SQL WHERE clause, so the predicate can
			// use only expressions that sqlite-net can translate.
			return _database.Connection.Table<T>().Where(predicate).ToArrayAsync();
		}

		public virtual Task<int> CountAsync()
		{
			return _database.Connection.Table<T>().CountAsync();
		}

		public virtual async Task CreateAsync(T item)
		{
			await _database.Connection.InsertAsync(item);
		}

		public virtual async Task CreateAsync(IEnumerable<T> items)
		{
			// sqlite-net's InsertAllAsync inserts the items in a single transaction by default.
			await _database.Connection.InsertAllAsync(items);
		}

		public virtual async Task UpdateAsync(T item)
		{
			await _database.Connection.UpdateAsync(item);
		}

		public virtual async Task DeleteAsync(T item)
		{
			// sqlite-net deletes by primary key, so item must carry the ID of the row to remove.
			await _database.Connection.DeleteAsync(item);
		}

		public virtual async Task DeleteAllAsync()
		{
			await _database.Connection.DeleteAllAsync<T>();
		}
	}
}
