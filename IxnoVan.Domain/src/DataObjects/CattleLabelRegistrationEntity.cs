using System.Collections.Generic;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Cattle label registration entity
    /// </summary>
    public class CattleLabelRegistrationEntity : ICattleLabelRegistrationEntity
    {
        /// <summary>
        /// Production sector key
        /// </summary>
        public virtual int ProductionSectorKey { get; set; }

        /// <summary>
        /// List of eartag numbers
        /// </summary>
        public virtual IEnumerable<string> EarTagNumbers { get; set; }

        /// <summary>
        /// labelSectorId is stored as ProductionSectorKey. The ear tag sequence is kept as passed,
        /// without copying it.
        /// </summary>
        public static ICattleLabelRegistrationEntity CreateCattleLabelRegistrationEntity(
            int labelSectorId,
            IEnumerable<string> earTagNumbers) =>
            new CattleLabelRegistrationEntity
            {
                EarTagNumbers = earTagNumbers,
                ProductionSectorKey = labelSectorId
            };
    }
}
