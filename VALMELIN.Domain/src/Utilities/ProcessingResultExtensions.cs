/*
 * Treats a service processing result as successful when its code is Ok or Redundant; the throwing
 * variant raises a DomainException with an empty title and the result's description as message.
 */
using System.Collections.Generic;

using Taldara.Components.Exceptions;

using VALMELIN.AnimalTracing;

namespace VALMELIN.Domain.Utilities
{
    public static class ProcessingResultExtensions
    {
        public static void HandleResponseProcessingResult(this ProcessingResult processingResult)
        {
            if (!processingResult.ProcessingResultIsOk()) throw new DomainException(string.Empty, processingResult.Description, null);
        }

        public static bool ProcessingResultIsOk(this ProcessingResult processingResult)
        {
            var okResultCodes = new List<ProcessingResultCode>
                                {
                                    ProcessingResultCode.Ok,
                                    ProcessingResultCode.Redundant
                                };

            // The numeric Code is cast to the enum before the lookup, so a code with no matching
            // member counts as not ok.
            return okResultCodes.Contains((ProcessingResultCode) processingResult.Code);
        }
    }
}
