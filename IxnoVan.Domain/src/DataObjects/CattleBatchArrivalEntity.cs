/*
 * Holds one animal's ear tag number and name, and also acts as its own factory: any instance, even
 * an empty one, can build new instances through Create, Empty or CreateMany.
 */
using System.Collections.Generic;
using System.Linq;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Individual batch arrival entity
    /// </summary>
    public class CattleBatchArrivalEntity : ICattleBatchArrivalEntity, ICattleBatchArrivalEntityFactory
    {
        /// <summary>
        /// Eartag number (animal identifier)
        /// </summary>
        public virtual string EarTagNumber { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to an empty string like EarTagNumber, so Empty() gives empty strings rather
        /// than nulls.
        /// </summary>
        public virtual string Name { get; set; } = string.Empty;

        public virtual ICattleBatchArrivalEntity Create(string earTagNumber, string name)
        {
            return new CattleBatchArrivalEntity()
            {
                EarTagNumber = earTagNumber,
                Name = name
            };
        }
        public virtual ICattleBatchArrivalEntity Empty() => new CattleBatchArrivalEntity();

        /// <summary>
        /// Item1 becomes the ear tag number and Item2 the name; ToList builds every entity at once.
        /// </summary>
        public IEnumerable<ICattleBatchArrivalEntity> CreateMany(IEnumerable<(string,string)> records)
        {
            return records.Select(record => new CattleBatchArrivalEntity
            {
                EarTagNumber = record.Item1,
                Name = record.Item2,
            }).Cast<ICattleBatchArrivalEntity>().ToList();
        }
    }
}
