namespace VALMELIN.Domain.DataObjects
{
    /// <summary>
    /// Interface for collection sorted by main number
    /// </summary>
    public interface ICollectionSortByMainNumber
    {
        /// <summary>
        /// Gets the main number.
        /// </summary>
        string EarTagNumber { get; }
    }
}
