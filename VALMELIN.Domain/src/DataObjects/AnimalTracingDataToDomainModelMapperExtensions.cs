/*
 * An internal extension that maps a working-focus list entry from the service onto the domain
 * WorkingFocus type.
 */
using VALMELIN.AnimalTracing;

namespace VALMELIN.Domain.DataObjects
{
    static class AnimalTracingDataToDomainModelMapperExtensions
    {
        internal static IWorkingFocus ToWorkingFocus(this GetWorkingFocusListData data)
        {
            // Only the description and the number are copied; the result is typed as
            // IWorkingFocus, which WorkFocusListProvider collects.
            return new DataObjects.WorkingFocus
            {
                RoleDescription = data.WorkingFocusDescription,
                ValmelinNumber = data.ValmelinNumber
            };
        }
    }
}
