using System.Threading.Tasks;
using SQLite;

namespace Taldara.Components.Database
{
	/// <summary>
	/// The app's local store.
	/// </summary>
	public interface IDatabase
	{
		SQLiteAsyncConnection Connection { get; }

		/// <summary>
		/// Creates the table of T, or adds its new columns when it exists.
		/// </summary>
		Task CreateTableAsync<T>() where T : new();
	}
}
