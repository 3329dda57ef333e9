/*
 * Pulls item processing results out of any response passed as an object.
 */
using System.Collections.Generic;

namespace VALMELIN.AnimalTracing
{
    public interface IProcessingResultExtractor
    {
        IEnumerable<ItemProcessingResult> GetProcessingResult(object instance);
    }
}
