using System;

namespace VALMELIN.Domain.DataObjects
{
    /// <summary>
    /// Interface for collection sorted by birth date
    /// </summary>
    public interface ICollectionSortByBirthDate
    {
        /// <summary>
        /// Gets the birth date.
        /// </summary>
        DateTime? BirthDate { get; }
    }
}
