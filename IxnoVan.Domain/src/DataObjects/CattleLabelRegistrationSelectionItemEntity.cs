namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Cattle label registration selection item entity
    /// </summary>
    public class CattleLabelRegistrationSelectionItemEntity : ICattleLabelRegistrationSelectionItemEntity
    {
        /// <summary>
        /// Animal identifier
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// Unique eartag number
        /// </summary>
        public virtual string EartagNumber { get; set; }

        /// <summary>
        /// Animal additional identifier
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// Factory for one selectable animal in label registration. The values are stored
        /// unchanged, without validation.
        /// </summary>
        public static ICattleLabelRegistrationSelectionItemEntity CreateCattleLabelRegistrationSelectionItemEntity(
            int id,
            string earTagNumber,
            string name) =>
            new CattleLabelRegistrationSelectionItemEntity
            {
                Id = id,
                EartagNumber = earTagNumber,
                Name = name
            };
    }
}
