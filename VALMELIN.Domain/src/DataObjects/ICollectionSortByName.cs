namespace VALMELIN.Domain.DataObjects
{
    /// <summary>
    /// Interface for collection sorted by name
    /// </summary>
    public interface ICollectionSortByName
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }
    }
}
