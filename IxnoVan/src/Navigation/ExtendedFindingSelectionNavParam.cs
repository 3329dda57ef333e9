/*
 * Wraps the extended finding groups for a selection page; the property has a public setter, so the
 * receiver may replace the sequence after construction.
 */
using System.Collections.Generic;

using IxnoVan.ViewModels;

namespace IxnoVan.Navigation
{
    public class ExtendedFindingSelectionNavParam : NavParamBase
    {
        public ExtendedFindingSelectionNavParam(IEnumerable<ExtendedFindingGroup> extendedFindings)
        {
            ExtendedFindings = extendedFindings;
        }

        public IEnumerable<ExtendedFindingGroup> ExtendedFindings { get; set; }
    }
}
