using System.Collections.Generic;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Orders ear tag numbers by main number, as the base app's animal list does: the four
    /// characters before the last one, dots ignored; missing or shorter numbers come first.
    /// </summary>
    public class EarTagNumberComparer : IComparer<string>
    {
        public static EarTagNumberComparer CreateInstance() => new EarTagNumberComparer();

        public virtual int Compare(string x, string y)
        {
            var a = x?.Replace(".", string.Empty);
            var b = y?.Replace(".", string.Empty);
            var hasA = a != null && a.Length >= 5;
            var hasB = b != null && b.Length >= 5;
            if (!hasA || !hasB)
            {
                return hasA == hasB ? 0 : hasA ? 1 : -1;
            }

            return string.Compare(a.Substring(a.Length - 5, 4), b.Substring(b.Length - 5, 4));
        }
    }
}
