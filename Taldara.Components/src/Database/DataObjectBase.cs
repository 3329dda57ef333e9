using SQLite;

namespace Taldara.Components.Database
{
	/// <summary>
	/// A row of the local store; ID is its key, given by SQLite when the row is created.
	/// </summary>
	public abstract class DataObjectBase
	{
		[PrimaryKey, AutoIncrement]
		public virtual int ID { get; set; }
	}
}
