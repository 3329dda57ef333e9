/*
 * Immutable index-and-text pair for a leaving reason. The parameterless constructor gives index 0
 * and empty text, which the model uses as its default.
 */
using System;

namespace VALMELIN.Models
{
    public class LeavingReasonSelectionValue
    {
        public LeavingReasonSelectionValue()
        {
            Index = 0;
            Text = string.Empty;
        }

        public LeavingReasonSelectionValue(int index, string text)
        {
            Index = index;
            Text = text;
        }

        public int Index { get; }

        public string Text { get; }
    }
}
