/*
 * Carries the confirmed extended finding groups as a message payload, stored as given, with a
 * setter so receivers can replace them.
 */
using System.Collections.Generic;
using IxnoVan.ViewModels;

namespace IxnoVan.Navigation
{
    public class ConfirmedExtendedFindingsMessage
    {
        public ConfirmedExtendedFindingsMessage(IEnumerable<ExtendedFindingGroup> extendedFindings)
        {
            ExtendedFindings = extendedFindings;
        }

        public IEnumerable<ExtendedFindingGroup> ExtendedFindings { get; set; }
    }
}
