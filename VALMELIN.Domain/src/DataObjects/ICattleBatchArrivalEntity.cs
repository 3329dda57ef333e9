namespace VALMELIN.Domain.DataObjects
{
    /// <summary>
    /// Interface for cattle batch of animal arrivals
    /// </summary>
    public interface ICattleBatchArrivalEntity
    {
        #region Public Properties

        /// <summary>
        /// Gets the ear tag number.
        /// </summary>
        string EarTagNumber { get; set; }

        /// <summary>
        /// Gets the name of the animal.
        /// </summary>
        string Name { get; set; }

        #endregion Public Properties
    }

    /// <summary>
    /// Creates the cattle batch arrival entities.
    /// </summary>
    public interface ICattleBatchArrivalEntityFactory
    {
        /// <summary>
        /// Builds one arrival entity pairing an ear tag number with the animal's name.
        /// </summary>
        ICattleBatchArrivalEntity Create(string earTagNumber, string name);
        /// <summary>
        /// Gives an entity with no ear tag number or name set.
        /// </summary>
        ICattleBatchArrivalEntity Empty();
        /// <summary>
        /// Yields one entity per record, in the order given by the tuples of ear tag number and
        /// name.
        /// </summary>
        System.Collections.Generic.IEnumerable<ICattleBatchArrivalEntity> CreateMany(System.Collections.Generic.IEnumerable<(string earTagNumber, string name)> records);
    }
}
