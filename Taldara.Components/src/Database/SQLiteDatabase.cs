using System;
using System.Threading.Tasks;
using SQLite;

namespace Taldara.Components.Database
{
	/// <summary>
	/// The local store in the SQLite file that the connection string names.
	/// </summary>
	public class SQLiteDatabase : IDatabase
	{
		public SQLiteDatabase(SQLiteConnectionString connectionString)
		{
			if (connectionString == null) throw new ArgumentNullException(nameof(connectionString));

			Connection = new SQLiteAsyncConnection(connectionString);
		}

		public virtual SQLiteAsyncConnection Connection { get; }

		public virtual async Task CreateTableAsync<T>() where T : new()
		{
			await Connection.CreateTableAsync<T>();
		}
	}
}
