/*
 * Gives each distinct object a sequential int ID on first request and the same ID afterward,
 * without keeping the object alive.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace Taldara.Components
{
	public class IDFactoryInt32<TItem> where TItem : class
	{

#region Private instance members

		/// <summary>
		/// Starts at -1 so the first increment yields 0.
		/// </summary>
		private int _LastId = -1;
		private ConditionalWeakTable<TItem, IDContainer> _ConditionalWeakTable = new ConditionalWeakTable<TItem, IDContainer>();
		private class IDContainer { public int ID; }

#endregion

#region Public methods

		public int GetOrCreate( TItem item )
		{
			return _ConditionalWeakTable.GetValue( item, arg => new IDContainer() { ID = Interlocked.Increment( ref _LastId ) } ).ID;
		}

#endregion

	}
}
