/*
 * Builds splash and logo image file names from the membership list that InitializeAsync copies
 * from IValmelinNumberSelectionStatus. Both getters read ZoMemberships on every access, so the
 * names follow whatever list is set at that moment, and GetCombinationName turns the ids found
 * among 1, 3 and 9 into a file name suffix.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace IxnoVan.Utilities
{
    /// <summary>
    /// Chooses splash and logo file names from the memberships loaded by InitializeAsync; before
    /// that call ZoMemberships is null and the plain names are used.
    /// </summary>
    public class MembershipImages : IMembershipImages
    {
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;

        public MembershipImages(IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            _valmelinNumberSelectionStatus =
                valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
        }

        public string SplashImageName
        {
            get
            {
                const string baseFilename = "Splash";
                var memberships = ZoMemberships;

                // An empty list is treated like null and also gives the plain name.
                var counted = memberships?.Count() ?? 0;
                return counted > 0 ? $"{baseFilename}_{GetCombinationName(memberships)}.png" : $"{baseFilename}.png";
            }
        }

        public string LogoImageName
        {
            get
            {
                const string baseFilename = "Logo";
                var memberships = ZoMemberships;

                var counted = memberships?.Count() ?? 0;
                return counted > 0 ? $"{baseFilename}_{GetCombinationName(memberships)}.png" : $"{baseFilename}.png";
            }
        }

        /// <summary>
        /// Virtual and publicly settable, so the list can also be assigned directly instead of
        /// through InitializeAsync.
        /// </summary>
        public virtual IEnumerable<ZoMembership> ZoMemberships { get; set; }

        private static string GetCombinationName(IEnumerable<ZoMembership> zoMemberships)
        {
            var bvExist = false;
            var shExist = false;
            var mkExist = false;

            const int bvID = 1;
            const int shID = 3;
            const int mkID = 9;

            if (zoMemberships.Any(item => item.MembershipId == bvID))
            {
                bvExist = true;
            }

            if (zoMemberships.Any(item => item.MembershipId == shID))
            {
                shExist = true;
            }

            if (zoMemberships.Any(item => item.MembershipId == mkID))
            {
                mkExist = true;
            }

            // Ids are checked in the fixed order 1, 3, 9, whatever the list order, and duplicates
            // count once; memberships 9 and 1 give 1_9, so the splash name is Splash_1_9.png.
            // Memberships with none of the three ids give an empty suffix and a name such as
            // Splash_.png.
            return StringJoinWithoutEmpty("_", bvExist ? bvID.ToString() : string.Empty,
                shExist ? shID.ToString() : string.Empty,
                mkExist ? mkID.ToString() : string.Empty);
        }

        private static string StringJoinWithoutEmpty(string separator, params string[] values)
        {
            if (values == null || values.Length == 0)
                return String.Empty;

            // Null, empty and whitespace entries are skipped so that a missing id leaves no
            // doubled separator.
            return String.Join(separator, values.Where(str => !String.IsNullOrWhiteSpace(str)));
        }

        public virtual async Task InitializeAsync()
        {
            ZoMemberships = _valmelinNumberSelectionStatus.ZoMemberships;

            // The method completes synchronously; awaiting the already completed task only
            // satisfies the async signature.
            await Task.FromResult(false);
        }
    }
}
