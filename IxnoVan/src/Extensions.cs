/*
 * A string is valid when it holds at least one non-whitespace character; null fails.
 */
namespace IxnoVan
{
    internal static class Extensions
    {
        internal static bool IsValidString(this string str)
        {
            return !string.IsNullOrEmpty(str) && !string.IsNullOrWhiteSpace(str);
        }
    }
}
