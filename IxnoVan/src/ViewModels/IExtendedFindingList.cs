/*
 * Exposes a settable observable collection of grouped extended findings.
 */
using System.Collections.ObjectModel;

namespace IxnoVan.ViewModels
{
    public interface IExtendedFindingList
    {
        ObservableCollection<ExtendedFindingGroup> ExtendedFindings { get; set; }
    }
}
