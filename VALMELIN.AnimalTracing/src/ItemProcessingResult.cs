/*
 * Holds one extracted ProcessingResult and the identifier of its source item.
 */
using System;

namespace VALMELIN.AnimalTracing
{
    public class ItemProcessingResult
    {
        public String Identifier;
        public ProcessingResult ProcessingResult;
    }
}
