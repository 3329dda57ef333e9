namespace VALMELIN.Utilities
{
    using VALMELIN.Domain.DataObjects;

    public class CollectionSorter : ICollectionSorter
    {
        /// <summary>
        /// Orders by four digits of the ear tag, ignoring dots. Tags that are null or shorter than
        /// five digits sort first and count as equal to each other.
        /// </summary>
        public int MainNumberComparison<TCollection>(TCollection x, TCollection y) where TCollection : ICollectionSortByMainNumber
        {
            if (x == null)
            {
                if (y == null)
                {
                    // If x is null and y is null, they're
                    // equal. 
                    return 0;
                }

                // If x is null and y is not null, y
                // is greater. 
                return -1;
            }

            // If x is not null and y is null, x is greater.
            if (y == null)
            {
                return 1;
            }

            string stringA = null, stringB = null;

            if (x.EarTagNumber != null)
            {
                stringA = x.EarTagNumber.Replace(".", string.Empty);
            }

            if (y.EarTagNumber != null)
            {
                stringB = y.EarTagNumber.Replace(".", string.Empty);
            }

            if (stringA == null || stringA.Length < 5)
            {
                if (stringB == null || stringB.Length < 5)
                {
                    return 0;
                }

                return -1;
            }

            if (stringB == null || stringB.Length < 5)
            {
                return 1;
            }

            // get comparison from (x-5) to (x-1) - cattle animal numbers are unique as of the last 4 digits.
            var xString = stringA.Substring(stringA.Length - 5, 4);
            // These are the four characters just before the last one. For "DE0123456789" they are
            // "5678", so the final character never affects the order.
            var yString = stringB.Substring(stringB.Length - 5, 4);
                
            // This is a culture-sensitive string comparison. It is not numeric, but equal-length
            // digit strings still order as numbers.
            return string.Compare(xString, yString);
        }

        /// <summary>
        /// Null items and null names sort first, and two nulls are equal. String.Compare is
        /// culture-sensitive, so the order can change with the current culture.
        /// </summary>
        public int NameComparison<TCollection>(TCollection x, TCollection y) where TCollection : ICollectionSortByName
        {
            if (x == null)
            {
                if (y == null)
                {
                    // If x is null and y is null, they're
                    // equal. 
                    return 0;
                }

                // If x is null and y is not null, y
                // is greater. 
                return -1;
            }

            // If x is not null and y is null, x is greater.
            if (y == null)
            {
                return 1;
            }

            string stringA = null, stringB = null;

            if (x.Name != null)
            {
                stringA = x.Name;
            }

            if (y.Name != null)
            {
                stringB = y.Name;
            }

            if (stringA == null)
            {
                if (stringB == null)
                {
                    return 0;
                }

                return -1;
            }

            if (stringB == null)
            {
                return 1;
            }

            // sort by name.
            return string.Compare(stringA, stringB);
        }

        /// <summary>
        /// Orders by birth date, oldest first. Null items or a missing date sort before any dated
        /// entry.
        /// </summary>
        public int BirthDateComparison<TCollection>(TCollection x, TCollection y) where TCollection : ICollectionSortByBirthDate
        {
            if (x == null)
            {
                if (y == null)
                {
                    // If x is null and y is null, they're
                    // equal. 
                    return 0;
                }

                // If x is null and y is not null, y
                // is greater. 
                return -1;
            }

            // If x is not null and y is null, x is greater.
            if (y == null)
            {
                return 1;
            }

            if (!x.BirthDate.HasValue)
            {
                if (!y.BirthDate.HasValue)
                {
                    return 0;
                }

                return -1;
            }

            if (!y.BirthDate.HasValue)
            {
                return 1;
            }

            var equals = x.BirthDate == y.BirthDate;

            if (equals)
            {
                return 0;
            }

            var xIsEarlierThanY = x.BirthDate.GetValueOrDefault() < y.BirthDate.GetValueOrDefault();

            if (xIsEarlierThanY)
            {
                return -1;
            }

            return 1;

        }
    }
}
