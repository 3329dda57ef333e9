/*
 * Reports, within the assembly, whether filtering is in progress.
 */
namespace IxnoVan.ViewModels
{
    internal interface IFilterSearchStatus
    {
        bool IsBusyFiltering { get; }
    }
}
