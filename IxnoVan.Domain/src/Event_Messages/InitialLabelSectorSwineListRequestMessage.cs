/*
 * Immutable message carrying the swine label sectors for an initial list request; the sequence is
 * stored as it was passed.
 */
using System.Collections.Generic;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Event_Messages
{
    public class InitialLabelSectorSwineListRequestMessage
    {
        public InitialLabelSectorSwineListRequestMessage(IEnumerable<ISwineLabelSectorEntity> swineLabelSectors)
        {
            SwineLabelSectors = swineLabelSectors;
        }

        public IEnumerable<ISwineLabelSectorEntity> SwineLabelSectors { get; }
    }
}
