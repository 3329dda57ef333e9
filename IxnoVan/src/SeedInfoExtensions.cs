using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVan
{
    public static class SeedInfoExtensions
    {
        /// <summary>
        /// Empty or null sexing gives null. Only "x" in either case gives Female; any other
        /// non-empty value, such as "y" or "z", gives Male.
        /// </summary>
        public static Gender? GetSeedInfoGender(this ISeedInfo seedInfo)
        {
            if (string.IsNullOrEmpty(seedInfo.Sexing))
            {
                return null;
            }

            return seedInfo.Sexing.ToLower().Equals("x")
                ? Gender.Female
                : Gender.Male;
        }

        /// <summary>
        /// The ear tag gets a prefix only for FromSeedStock; every other bull type returns the ear tag
        /// unchanged.
        /// </summary>
        public static string TryParseEarTagNumberTextFromSeedStock(this ISeedInfo seedInfo, BullType bullType)
        {
            if (bullType == BullType.FromSeedStock)
            {
                return TryParseEarTagNumberTextFromSeedStock(seedInfo);
            }

            return seedInfo.EarTagNumber;
        }

        private static string TryParseEarTagNumberTextFromSeedStock(ISeedInfo seedInfo)
        {
            // With no sexing method the ear tag is returned without a prefix, even when sexing is
            // set.
            if (seedInfo.SexingMethod != null)
            {
                return GetPrefixText(seedInfo) + seedInfo.EarTagNumber;
            }

            return seedInfo.EarTagNumber;
        }

        /// <summary>
        /// Spermvital takes priority and gives "S-". Otherwise the raw sexing text is
        /// used, so sexing "X" with tag "123" gives "X-123". Empty sexing gives no prefix.
        /// </summary>
        private static string GetPrefixText(ISeedInfo seedInfo)
        {
            var prefixText = string.Empty;

            if (seedInfo.SexingMethod == SexingMethod.Spermvital)
            {
                prefixText = "S-";
            }

            if (string.IsNullOrEmpty(prefixText) && !string.IsNullOrEmpty(seedInfo.Sexing))
            {
                prefixText = seedInfo.Sexing + "-";
            }

            return prefixText;
        }

        /// <summary>
        /// The input is copied into a list so renaming runs right away and the same objects are
        /// returned. Names change in place only when the bull type is FromSeedStock; otherwise they stay
        /// unchanged.
        /// </summary>
        public static IEnumerable<ISeedInfo> RenameBullNamesByBullType(
            this IEnumerable<ISeedInfo> seedInfos,
            BullType? bullType)
        {
            var result = seedInfos.ToList();

            foreach (var seedInfo in result.Where(seedInfo => bullType == BullType.FromSeedStock))
            {
                seedInfo.RenameFromSeedStockBull();
            }

            return result;
        }

        /// <summary>
        /// Spermvital is prefixed "S-" and the gender prefix is skipped. With no sexing,
        /// the name stays unchanged.
        /// </summary>
        internal static void RenameFromSeedStockBull(this ISeedInfo seedInfo)
        {
            if (seedInfo.SexingMethod == SexingMethod.Spermvital)
            {
                seedInfo.RenameFromSeedStockBullBySexingMethod();
                return;
            }

            var seedInfoGender = seedInfo.GetSeedInfoGender();
            if (seedInfoGender == null)
            {
                return;
            }

            seedInfo.RenameFromStockBullByGender(seedInfoGender.Value);
        }

        internal static void RenameFromSeedStockBullBySexingMethod(this ISeedInfo seedInfo)
        {
            if (seedInfo.SexingMethod == SexingMethod.Spermvital)
            {
                seedInfo.Name = "S-" + seedInfo.Name;
            }
        }

        /// <summary>
        /// Adds "X-" for Female and "Y-" for Male, so "Bolt" becomes "X-Bolt". Calling this twice
        /// stacks the prefix.
        /// </summary>
        internal static void RenameFromStockBullByGender(this ISeedInfo seedInfo, Gender seedInfoGender)
        {
            switch (seedInfoGender)
            {
                case Gender.Female:
                    seedInfo.Name = "X-" + seedInfo.Name;
                    break;

                case Gender.Male:
                    seedInfo.Name = "Y-" + seedInfo.Name;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(seedInfoGender), seedInfoGender, null);
            }
        }
    }
}
