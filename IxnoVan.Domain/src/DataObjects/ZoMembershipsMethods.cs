/*
 * Keeps the first membership of each name, in input order.
 */
using System.Collections.Generic;

namespace IxnoVan.Domain.DataObjects
{
    public static class ZoMembershipsMethods
    {
        public static IEnumerable<ZoMembership> SelectDistinctNamedMemberships(this IEnumerable<ZoMembership> zoMemberships)
        {
            var distinctList = new List<ZoMembership>();
            // A null sequence gives an empty list instead of throwing.
            if (zoMemberships == null)
            {
                return distinctList;
            }

            var existingStringList = new List<string>();
            foreach (var membership in zoMemberships)
            {
                // Names are compared exactly and case-sensitively, and a null name counts as a
                // name as well; for example, names "A", "a", "A" keep the first two entries.
                if (!existingStringList.Contains(membership.MembershipName))
                {
                    distinctList.Add(membership);
                    existingStringList.Add(membership.MembershipName);
                }
            }

            return distinctList;
        }
    }
}
