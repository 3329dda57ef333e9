/*
 * Message carrying the seed info of the bull selected for an insemination registry. The
 * constructor throws ArgumentNullException on null, so SeedInfo is never null.
 */
using System;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Event_Messages
{
    public class ZoInseminationRegistryBullSelectedSuccessfullyMessage
    {
        public ZoInseminationRegistryBullSelectedSuccessfullyMessage(
            ISeedInfo seedInfo
        )
        {
            SeedInfo = seedInfo ?? throw new ArgumentNullException(nameof(seedInfo));
        }

        public ISeedInfo SeedInfo { get; }
    }
}
