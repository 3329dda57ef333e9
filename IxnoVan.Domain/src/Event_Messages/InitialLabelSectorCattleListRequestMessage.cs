/*
 * Immutable message carrying the cattle label sectors for an initial list request; the sequence is
 * stored as it was passed.
 */
using System.Collections.Generic;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Event_Messages
{
    public class InitialLabelSectorCattleListRequestMessage
    {
        public InitialLabelSectorCattleListRequestMessage(IEnumerable<ICattleLabelSectorEntity> cattleLabelSectors)
        {
            CattleLabelSectors = cattleLabelSectors;
        }

        public IEnumerable<ICattleLabelSectorEntity> CattleLabelSectors { get; }
    }
}
