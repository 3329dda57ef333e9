/*
 * Carries the finding location items for a selection page and a flag telling whether the finding
 * is musculoskeletal; both are fixed at construction and the sequence is stored as passed.
 */
using System.Collections.Generic;

using IxnoVan.ViewModels;

namespace IxnoVan.Navigation
{
    public class FindingLocationSelectionNavParam : NavParamBase
    {
        public FindingLocationSelectionNavParam(IEnumerable<FindingLocationItemViewModel> findingLocations, bool isMusculoskeletal)
        {
            FindingLocations = findingLocations;
            IsMusculoskeletal = isMusculoskeletal;
        }

        public IEnumerable<FindingLocationItemViewModel> FindingLocations { get; }

        public bool IsMusculoskeletal { get; }
    }
}
