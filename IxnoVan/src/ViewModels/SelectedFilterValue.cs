/*
 * Holds a chosen filter's index and description; the setters are private, and Select returns a new
 * instance instead of changing this one.
 */
using System.Diagnostics.CodeAnalysis;

namespace IxnoVan.ViewModels
{
    [ExcludeFromCodeCoverage]
    public class SelectedFilterValue
    {
        public SelectedFilterValue(int index, string key)
        {
            Index = index;
            Description = key;
        }

        public int? Index { get; private set; }

        public string Description { get; private set; }

        public SelectedFilterValue Select(int index, string key)
        {
            return new SelectedFilterValue(index, key);
        }
    }
}
