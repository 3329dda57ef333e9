/*
 * Immutable pair of a position and display text, both fixed at construction, for one
 * accompanying-document choice.
 */
namespace VALMELIN.Models
{
    public class AccompanyingDocumentSelectionValue
    {
        public AccompanyingDocumentSelectionValue(int index, string text)
        {
            Index = index;
            Text = text;
        }

        public int Index { get; }

        public string Text { get; }
    }
}
