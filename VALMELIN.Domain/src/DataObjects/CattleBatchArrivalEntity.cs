/*
 * An ear tag and name pair that also serves as its own factory, creating single entities, empty
 * ones or whole batches.
 */
using System.Collections.Generic;
using System.Linq;

namespace VALMELIN.Domain.DataObjects
{
	public class CattleBatchArrivalEntity:ICattleBatchArrivalEntity, ICattleBatchArrivalEntityFactory
	{
		/// <summary>
		/// Defaults to string.Empty, so Empty() yields blank values rather than null; Create passes
		/// its arguments through unchanged and can still store null.
		/// </summary>
		public virtual string EarTagNumber { get; set; } = string.Empty;

		public virtual string Name { get; set; } = string.Empty;

		public virtual ICattleBatchArrivalEntity Create(string earTagNumber, string name)
		{
			return new CattleBatchArrivalEntity {
				EarTagNumber = earTagNumber,
				Name = name
			};
		}

		public virtual ICattleBatchArrivalEntity Empty()
		{
			return new CattleBatchArrivalEntity();
		}

		public virtual IEnumerable<ICattleBatchArrivalEntity> CreateMany(IEnumerable<(string earTagNumber, string name)> records)
		{
			// ToList runs the projection once at call time, so the returned sequence is a fixed
			// list; a null records argument throws from Select.
			return records.Select(record=> new CattleBatchArrivalEntity{
				EarTagNumber = record.earTagNumber,
				Name = record.name
			}).Cast<ICattleBatchArrivalEntity>().ToList();
		}
	}
}
