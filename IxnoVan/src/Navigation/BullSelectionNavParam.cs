/*
 * Hands a sequence of seed infos and the ear tag number of the selected bull to a selection page;
 * the sequence is kept as passed, so a lazy query runs only when it is read.
 */
using System.Collections.Generic;

using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Navigation
{
    public class BullSelectionNavParam
    {
        public BullSelectionNavParam(IEnumerable<ISeedInfo> seedInfos, string selectedBullEarTagNumber)
        {
            SeedInfos = seedInfos;
            SelectedBullEarTagNumber = selectedBullEarTagNumber;
        }

        public IEnumerable<ISeedInfo> SeedInfos { get; }
        public string SelectedBullEarTagNumber { get; }
    }
}
