/*
 * Read-only set of seed info entries, together with the entry currently selected.
 */
using System.Collections.Generic;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IBullSetViewModel
    {
        IEnumerable<ISeedInfo> SeedInfoList { get; }

        ISeedInfo SelectedSeedInfo { get; }
    }
}
