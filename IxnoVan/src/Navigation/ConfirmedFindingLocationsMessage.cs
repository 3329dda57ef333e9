/*
 * Wraps confirmed finding location view models in a message; only the constructor sets the
 * sequence, so receivers can read it but not swap it.
 */
using System.Collections.Generic;
using IxnoVan.ViewModels;

namespace IxnoVan.Navigation
{
    public class ConfirmedFindingLocationsMessage
    {
        public IEnumerable<FindingLocationItemViewModel> FindingLocationItemViewModels { get; }

        public ConfirmedFindingLocationsMessage(IEnumerable<FindingLocationItemViewModel> findingLocationItemViewModels)
        {
            FindingLocationItemViewModels = findingLocationItemViewModels;
        }
    }
}
