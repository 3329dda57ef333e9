/*
 * A label registration request: one production sector key and the eartags to register under it.
 */
using System.Collections.Generic;

namespace IxnoVan.Domain.DataObjects
{
    public interface ICattleLabelRegistrationEntity
    {
        int ProductionSectorKey { get; set; }
        IEnumerable<string> EarTagNumbers { get; set; }
    }
}
